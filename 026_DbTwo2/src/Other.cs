/*
 * Holds extension methods that test a stored type row against an enum member, a small record of
 * Id, SD and CL, and two database context subclasses. Those subclasses bind the SuperAceDb model
 * to a SQLite or SQL CE configuration and turn off schema initialization. The file also declares
 * interfaces that tie entities to a shadow, a company folder, a sort grade group, a parent or an
 * internal copy.
 */
using System;
using System.Data.Entity;
using DbDrivers;

namespace Db_Two2
{
    using Common;
    public static class CompareExtensions
    {
        public static bool compare(this StaticsUnitType item, UnitType cs)
        {
            // A null item gives 0, so a missing row matches only the enum member whose value is 0.
            return (item?.EnumValue ?? 0) == (int)cs;

        }
        public static bool compare(this StaticsCostType item, CostType cs)
        {

            return (item?.EnumValue ?? 0) == (int)cs;

        }
    }
    public class SdCl
    {
        public int Id { get; set; }
        public int SD { get; set; }
        public double CL { get; set; }

    }

    /// <summary>
    /// The attribute tells Entity Framework which configuration class, and so which provider setup,
    /// to use for this context type.
    /// </summary>
    [DbConfigurationType(typeof(SqliteConfiguration))]
    public class SuperAceDbSqliteStub : SuperAceDb
    {
        /// <summary>
        /// Turning off the initializer for this type and the SuperAceDb base type stops Entity Framework from
        /// creating or checking the schema on the opened file; it runs once, before the first
        /// instance.
        /// </summary>
        static SuperAceDbSqliteStub()
        {
            Database.SetInitializer<SuperAceDb>(null);
            Database.SetInitializer<SuperAceDbSqliteStub>(null);
        }
        public SuperAceDbSqliteStub(string cstr) :
            base(cstr)
        {


        }
    }

    [DbConfigurationType(typeof(SqlCeConfiguration))]
    public class SuperAceDbSqlCeStub : SuperAceDb
    {
        /// <summary>
        /// Clears the initializers for both the base type and this type, as the SQLite stub does.
        /// </summary>
        static SuperAceDbSqlCeStub()
        {
            Database.SetInitializer<SuperAceDb>(null);
            Database.SetInitializer<SuperAceDbSqlCeStub>(null);
        }
        public SuperAceDbSqlCeStub(string cstr) :
            base(cstr)
        {


        }
    }
    public interface IShadow : Ided
    {
        int ShadowId { get; set; }
        Shadow Shadow { get; set; }
    }
    public interface IFolder : Ided
    {
        int CompanyFolderId { get; set; }
        CompanyFolder CompanyFolder { get; set; }
    }

    public interface IGroupedSortGrade
    {
        string InputCode { get; set; }
        Nullable<int> ZZv2d4_GroupSpeciesSortGradeId { get; set; }
    }
    public interface IParent
    {
        /// <summary>
        /// This is a method rather than a property, so Entity Framework will not map it as a
        /// column.
        /// </summary>
        Nullable<int> ParentId();
    }
    public interface ILinkOld : ITableName
    {
        Nullable<int> InternalCopyId { get; set; }
    }
}
