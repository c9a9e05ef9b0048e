-- Deletes one piling pricing copy (@ShadowId): its prices, dimension specs, then the pricing rows.
DELETE FROM SpecPilingPrice
WHERE SpecPilingDimId IN (
    SELECT d.Id FROM SpecPilingDim d
    INNER JOIN ClassesPilingPricing r ON d.ClassesPilingPricingId = r.Id
    WHERE r.ShadowId = @ShadowId
);
DELETE FROM SpecPilingDim
WHERE ClassesPilingPricingId IN (SELECT Id FROM ClassesPilingPricing WHERE ShadowId = @ShadowId);
DELETE FROM ClassesPilingPricing
WHERE ShadowId = @ShadowId;
