-- Deletes one pole pricing copy (@ShadowId): its prices, unit prices, diameter and top specs, then the pricing rows.
DELETE FROM SpecPolePrice
WHERE SpecPoleUnitPriceId IN (
    SELECT u.Id FROM SpecPoleUnitPrice u
    INNER JOIN ClassesPolePricing r ON u.ClassesPolePricingId = r.Id
    WHERE r.ShadowId = @ShadowId
);
DELETE FROM SpecPoleUnitPrice
WHERE ClassesPolePricingId IN (SELECT Id FROM ClassesPolePricing WHERE ShadowId = @ShadowId);
DELETE FROM SpecPoleDia
WHERE ClassesPolePricingId IN (SELECT Id FROM ClassesPolePricing WHERE ShadowId = @ShadowId);
DELETE FROM SpecPoleTop
WHERE ClassesPolePricingId IN (SELECT Id FROM ClassesPolePricing WHERE ShadowId = @ShadowId);
DELETE FROM ClassesPolePricing
WHERE ShadowId = @ShadowId;
