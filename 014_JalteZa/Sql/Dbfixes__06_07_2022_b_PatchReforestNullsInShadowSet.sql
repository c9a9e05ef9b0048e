UPDATE [ShadowSetForData] SET [ClassesReforestGradeShadowId] = @ACI2018Id WHERE [ClassesReforestGradeShadowId] IS NULL;
