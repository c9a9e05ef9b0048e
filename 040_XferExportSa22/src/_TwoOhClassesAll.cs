/*
 * Declares exporters for the class and group tables. None has a body of its own: row selection and
 * output come entirely from the generic bases BaseDataShadowed and BaseFoldered.
 */
using Db_Two2;

using Common;
using DbAccess;
using BllShadow;
using ObneBex;
using Xfer;

namespace XferExportSa22
{
	/// <summary>
	/// Each class here only binds an entity type to its base. TransferObject finds the class by the
	/// name after the TwoOh prefix, so renaming a class changes which table name resolves to it.
	/// </summary>
	public class TwoOhClassesCost : BaseDataShadowed<ClassesCost>
	{

	}
	public class TwoOhClassesHaulingCost : BaseDataShadowed<ClassesHaulingCost>
	{

	}
	public class TwoOhClassesLogDia : BaseDataShadowed<ClassesLogDia>
	{

	}
	public class TwoOhClassesLogGrade : BaseDataShadowed<ClassesLogGrade>
	{

	}
	public class TwoOhClassesLogLength : BaseDataShadowed<ClassesLogLength>
	{

	}
	public class TwoOhClassesLogPricing : BaseDataShadowed<ClassesLogPricing>
	{

	}
	public class TwoOhClassesLogSort : BaseDataShadowed<ClassesLogSort>
	{

	}
	public class TwoOhClassesPilingGrade : BaseDataShadowed<ClassesPilingGrade>
	{

	}
	public class TwoOhClassesPilingLength : BaseDataShadowed<ClassesPilingLength>
	{

	}
	public class TwoOhClassesPilingPricing : BaseDataShadowed<ClassesPilingPricing>
	{

	}
	public class TwoOhClassesPoleGrade : BaseDataShadowed<ClassesPoleGrade>
	{

	}
	public class TwoOhClassesPoleLength : BaseDataShadowed<ClassesPoleLength>
	{

	}
	public class TwoOhClassesPolePricing : BaseDataShadowed<ClassesPolePricing>
	{

	}
	public class TwoOhClassesReforestGrade : BaseDataShadowed<ClassesReforestGrade>
	{

	}
	public class TwoOhClassesStandSource : BaseDataShadowed<ClassesStandSource>
	{

	}
	public class TwoOhClassesTreeSource : BaseDataShadowed<ClassesTreeSource>
	{

	}
	/// <summary>
	/// The lookup name is ClassesTreeSpecies, while the bound entity type is ClassesTreeSpecy.
	/// TransferObject goes by the class name.
	/// </summary>
	public class TwoOhClassesTreeSpecies : BaseDataShadowed<ClassesTreeSpecy>
	{

	}
	/// <summary>
	/// The lookup name is ClassesTreeStatus, while the entity type is ClassesTreeStatu.
	/// </summary>
	public class TwoOhClassesTreeStatus : BaseDataShadowed<ClassesTreeStatu>
	{

	}
	public class TwoOhClassesYardingSystem : BaseDataShadowed<ClassesYardingSystem>
	{

	}

	/** CLASSES FOLDERED */
	public class TwoOhGroupSpeciesSortGrade : BaseFoldered<GroupSpeciesSortGrade>
	{

	}
	public class TwoOhGroupSpeciesASubO : BaseFoldered<GroupSpeciesASubO>
	{

	}
	public class TwoOhGroupSpeciesBarkFactor : BaseFoldered<GroupSpeciesBarkFactor>
	{

	}
	public class TwoOhGroupSpeciesFormFactor : BaseFoldered<GroupSpeciesFormFactor>
	{

	}
	public class TwoOhGroupSpeciesYield : BaseFoldered<GroupSpeciesYield>
	{

	}
	/// <summary>
	/// The lookup name is GroupCruisers, plural, while the bound entity is GroupCruiser.
	/// </summary>
	public class TwoOhGroupCruisers : BaseFoldered<GroupCruiser>
	{

	}
}
