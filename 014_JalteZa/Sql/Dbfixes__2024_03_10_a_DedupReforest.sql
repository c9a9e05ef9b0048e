-- Keeps the lowest Id of each group of identical reforest classes; nothing points at these rows by Id.
DELETE FROM [ClassesReforestGrade]
WHERE [Id] NOT IN (
    SELECT MIN([Id])
    FROM [ClassesReforestGrade]
    GROUP BY [ShadowId], [ClassName], [SortOrder], [Lower], [Upper]
);
