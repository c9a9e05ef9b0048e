#region 

using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
using DbAccess;

#endregion // system

namespace XferImportSa22
	{
	public class
	TwoOhClassesLogDia
			: BaseDataShadowed<ClassesLogDia>	// takes care of input stage only
		{
		protected override
		List<ClassesLogDia>
		get ( DbHandler	ohOne, int id_ImporterStatus )
			{

			if ( !prep ( ohOne, id_ImporterStatus ) )
				{

				return ( null ) ;
					}

			List<IdName>	diffNames =
										getDifferences ( ohOne, id_ImporterStatus ) ;

			// A null or empty difference list yields an empty list rather than null; null is kept
			// for a failed prep.
			if ( !( diffNames?.Count > 0 ) )
				{

				return ( new List<ClassesLogDia>() ) ;
					}

			// Rows are matched to changed items by id, then to current shadows by name, so a name
			// with several shadows gives one row per shadow.
			var result = ohOne._One8CsvHandler.Get<ClassesLogDia>()
					.Join	(	diffNames,
										c => c.ShadowId, // DISTINCT CSV-id (only one record)
										d => d.Id,			// csv/dia-rec: shadow id, csv/shadow-rec: csv-rec id

										(c, d)	=> new
											{
	c ,	// gathers ClassesLogDia CSV-recs, SELECTed from prior join on criterion (ShadowId := Id)
	d	// gathers matching criterion (Name) records from list of IdName-recs (provided as arg to WHERE above)
	}
										)

					.Join (	ohOne._One8Handler.ReadFoldered<Shadow>( _folderId ),
																// it only keeps 'Shadow' aspect, Qry is IQueryable
										a => a.d.Name,			// name (text) from cia2-csv
										s => s.Name,				// Name from mariadb cia2 shadow arch

										(a, s) => new ClassesLogDia ()
											{
											ShadowId			= s.Id,						// data rec must point to id of shadow's new rec ...
											Lower					= a.c.Lower,
											Upper					= a.c.Upper,
											InternalCopyId = a.c.Id							// id of csv-rec, Internal
											}
										) ;
										;

			return ( postProcess ( ohOne, result.ToList() )) ;
			}


		private
		List<ClassesLogDia>
		postProcess ( DbHandler ohOne, List<ClassesLogDia> result )
			{

			var	shadowRecCached =
				ohOne._One8CsvHandler.Get<ShadowSetForData>()
				.Where ( x => !x.DataStandMainId.HasValue ) ;

			var	remaps						= getMappedShadows ( ohOne ) ;	

			// A missing remap gives 0, so 0 here means no mapped shadow, not a real id. A lexicon
			// CSV has no table-set row: both are then 0 and the rows stay where they were matched.
			int	csv	=	getRemap	(	remaps,
															shadowRecCached.FirstOrDefault()?.ClassesLogDiaShadowId )
															?? 0 ; 

			int classesLogLengthShadowId = getRemap ( remaps, shadowRecCached.FirstOrDefault()?.ClassesLogLengthShadowId ) ?? 0 ;

			// With no mapped length shadow, or when both remapped ids match, rows already point where
			// the diameter records belong, so nothing is moved.
			if ( classesLogLengthShadowId == 0 || csv == classesLogLengthShadowId ) return ( result ) ;



			var qry = ohOne._One8Handler.ReadShadowed<ClassesLogDia> ( classesLogLengthShadowId ) ;

			// check for empty new shadow folder
			if ( qry?.Count() > 0 ) return ( result ) ;

			var	shadowIds = result.Select ( x => x.ShadowId ).Distinct().ToList() ;

			// With one source shadow, every row is moved to the target.
			if ( shadowIds.Count == 1 )	// single shadow
				{

				foreach ( var r in result )
					{

					r.ShadowId = classesLogLengthShadowId ;
						}

				return ( result ) ;
					}

			// With several source shadows, only the group remapped from the diameter shadow moves;
			// if none matches, the first id in join order is moved instead.
			var	selected = shadowIds.Contains ( csv ) ? csv : shadowIds[0] ;

			foreach ( var r in result )
				{

				if ( r.ShadowId == selected )
					{

					r.ShadowId = classesLogLengthShadowId ;
						}
					}

			return ( result ) ;
			}
		

			
		}
	}
