/*
 * Selects the CSV pole unit-price rows whose pole pricing class was newly pulled as a shadow, and
 * rewrites their pricing and unit-type keys to mapped target ids. getMatches pairs CSV rows with
 * rows already in the target database by that mapped key pair.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using Db_Two2;

namespace XferImportSa22 {

  public class TwoOhSpecPoleUnitPrice : BaseImportSa20<SpecPoleUnitPrice> {

    protected override List<SpecPoleUnitPrice> get
      ( DbHandler ohOne
      , int       id_ImporterStatus ) {

      if(!prep(ohOne, id_ImporterStatus))
        return null;

      var shadows    = getMappedShadows(ohOne);
      var new_pricessl = pullNewShadows<ClassesPolePricing>(shadows, ohOne);

      var has_new = new_pricessl?.Count > 0;

      // With no new pole pricing this returns an empty list, unlike the null returned when prep
      // fails.
      if(!has_new)
        return new List<SpecPoleUnitPrice>();

      var combos = getMappedSpeciesCombos(ohOne);

      var cp_pricing_maps = TwoOhClassesPolePricing.getMatches(ohOne, shadows, combos);

      var result
        = from c in ohOne._One8CsvHandler.Get<SpecPoleUnitPrice>()
          join pl in cp_pricing_maps on c.ClassesPolePricingId equals pl.Parent
            join p in new_pricessl on pl.Number    equals p.Parent
          join sut in getMappedStaticsUnitType(ohOne)
            on c.StaticsUnitTypeId equals sut.Parent
          select new SpecPoleUnitPrice {
            // InternalCopyId carries the source CSV row's id next to the mapped keys.
            ClassesPolePricingId = pl.Id
          , StaticsUnitTypeId    = sut.Id
          , InternalCopyId       = c.Id
          };

        return result.ToList();
    }

    #region Get Matches

    public static List<IdLink> getMatches
      ( DbHandler ohOne
      , List<IdLink>  cp_pricing_maps
      , List<IdLink>  sut_maps ) {

      // A CSV row matches an existing row when both of its mapped ids equal that row's keys. Id is
      // the existing row and Parent is the CSV row, so several existing matches give several
      // links.
      var matches
        = from csv in ohOne._One8CsvHandler.Get<SpecPoleUnitPrice>()
          join  p in cp_pricing_maps on csv.ClassesPolePricingId    equals p.Parent
          join sut in sut_maps on csv.StaticsUnitTypeId equals sut.Parent

          join bef in ohOne._One8Handler.ReadAll<SpecPoleUnitPrice>()
            on new { pricing = p.Id, unit = sut.Id }
            equals new { pricing = bef.ClassesPolePricingId, unit = bef.StaticsUnitTypeId }

          select new IdLink { Id = bef.Id, Parent = csv.Id };

      return matches.ToList();
    }
    #endregion Get Matches

  }

}
