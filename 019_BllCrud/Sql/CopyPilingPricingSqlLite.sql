-- Copies the piling pricing of shadow @OldShadowId into shadow @NooShadowId: pricing rows, dimension specs and prices.
INSERT INTO ClassesPilingPricing (ShadowId, InternalCopyId, SpecSpeciesComboId, UnlinkedPilingLengthShadowId, UnlinkedPilingGradeShadowId)
SELECT @NooShadowId, Id, SpecSpeciesComboId, UnlinkedPilingLengthShadowId, UnlinkedPilingGradeShadowId
FROM ClassesPilingPricing WHERE ShadowId = @OldShadowId;
INSERT INTO SpecPilingDim (ClassesPilingPricingId, ClassesPilingLengthId, ClassesPilingGradeId, MinH3Dib, MinH3Dob, MinTopDib, MinTopDob, InternalCopyId)
SELECT n.Id, d.ClassesPilingLengthId, d.ClassesPilingGradeId, d.MinH3Dib, d.MinH3Dob, d.MinTopDib, d.MinTopDob, d.Id
FROM SpecPilingDim d INNER JOIN ClassesPilingPricing n ON n.InternalCopyId = d.ClassesPilingPricingId AND n.ShadowId = @NooShadowId;
INSERT INTO SpecPilingPrice (StaticsUnitTypeId, Price, SpecPilingDimId)
SELECT p.StaticsUnitTypeId, p.Price, d.Id
FROM SpecPilingPrice p INNER JOIN SpecPilingDim d ON d.InternalCopyId = p.SpecPilingDimId
INNER JOIN ClassesPilingPricing n ON n.Id = d.ClassesPilingPricingId AND n.ShadowId = @NooShadowId;
UPDATE SpecPilingDim SET InternalCopyId = NULL
WHERE ClassesPilingPricingId IN (SELECT Id FROM ClassesPilingPricing WHERE ShadowId = @NooShadowId);
UPDATE ClassesPilingPricing SET InternalCopyId = NULL WHERE ShadowId = @NooShadowId;
SELECT COUNT(*) FROM ClassesPilingPricing WHERE ShadowId = @NooShadowId;
