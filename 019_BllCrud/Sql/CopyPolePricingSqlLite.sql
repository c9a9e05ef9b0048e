-- Copies the pole pricing of shadow @OldShadowId into shadow @NooShadowId: pricing rows, diameter and top specs, unit prices and prices.
INSERT INTO ClassesPolePricing (ShadowId, InternalCopyId, SpecSpeciesComboId, UnlinkedPoleLengthShadowId, UnlinkedPoleGradeShadowId)
SELECT @NooShadowId, Id, SpecSpeciesComboId, UnlinkedPoleLengthShadowId, UnlinkedPoleGradeShadowId
FROM ClassesPolePricing WHERE ShadowId = @OldShadowId;
INSERT INTO SpecPoleDia (ClassesPoleGradeId, ClassesPoleLengthId, MinDib, MinDob, ClassesPolePricingId)
SELECT d.ClassesPoleGradeId, d.ClassesPoleLengthId, d.MinDib, d.MinDob, n.Id
FROM SpecPoleDia d INNER JOIN ClassesPolePricing n ON n.InternalCopyId = d.ClassesPolePricingId AND n.ShadowId = @NooShadowId;
INSERT INTO SpecPoleTop (ClassesPoleGradeId, MinTopDib, MinTopDob, ClassesPolePricingId)
SELECT d.ClassesPoleGradeId, d.MinTopDib, d.MinTopDob, n.Id
FROM SpecPoleTop d INNER JOIN ClassesPolePricing n ON n.InternalCopyId = d.ClassesPolePricingId AND n.ShadowId = @NooShadowId;
INSERT INTO SpecPoleUnitPrice (ClassesPolePricingId, StaticsUnitTypeId, InternalCopyId)
SELECT n.Id, u.StaticsUnitTypeId, u.Id
FROM SpecPoleUnitPrice u INNER JOIN ClassesPolePricing n ON n.InternalCopyId = u.ClassesPolePricingId AND n.ShadowId = @NooShadowId;
INSERT INTO SpecPolePrice (Price, ClassesPoleGradeId, ClassesPoleLengthId, SpecPoleUnitPriceId)
SELECT p.Price, p.ClassesPoleGradeId, p.ClassesPoleLengthId, u.Id
FROM SpecPolePrice p INNER JOIN SpecPoleUnitPrice u ON u.InternalCopyId = p.SpecPoleUnitPriceId
INNER JOIN ClassesPolePricing n ON n.Id = u.ClassesPolePricingId AND n.ShadowId = @NooShadowId;
UPDATE SpecPoleUnitPrice SET InternalCopyId = NULL
WHERE ClassesPolePricingId IN (SELECT Id FROM ClassesPolePricing WHERE ShadowId = @NooShadowId);
UPDATE ClassesPolePricing SET InternalCopyId = NULL WHERE ShadowId = @NooShadowId;
SELECT COUNT(*) FROM ClassesPolePricing WHERE ShadowId = @NooShadowId;
