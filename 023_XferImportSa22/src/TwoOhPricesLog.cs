/*
 * Builds the price-log rows to import from the CSV source, keeping only rows tied to a newly
 * pulled pricing or length shadow. prep must succeed first, or null is returned. Shadows and the
 * pricing and length mappings are then read through the same handler and joined to the CSV rows.
 * Each kept row gets its two foreign keys rewritten from CSV ids to mapped target ids.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using Db_Two2;

namespace XferImportSa22 {

  public class TwoOhPricesLog : BaseImportSa20<PricesLog> {

    protected override List<PricesLog> get
      ( DbHandler ohOne
      , int       id_ImporterStatus ) {

      if(!prep(ohOne, id_ImporterStatus))
        return null;

      var shadows = getMappedShadows(ohOne);

      var new_pricessl   = pullNewShadows<ClassesLogPricing > (shadows, ohOne);
      var new_lengthssll = pullNewShadows<ClassesLogLength>(shadows, ohOne);

      // A null list from pullNewShadows makes the comparison false, so it counts as nothing new.
      bool has_new_pricing = new_pricessl?.Count > 0
        ,  has_new_length  = new_lengthssll?.Count > 0;

      if(!has_new_pricing && !has_new_length)
        return new List<PricesLog>();

      var class_pricing_mappings = TwoOhClassesLogPricing.getMatches(ohOne, shadows);
      var class_length_mappings = TwoOhClassesLogLength.getMatches(ohOne, shadows);

      var result
        = from c in ohOne._One8CsvHandler.Get<PricesLog>()
          join p in class_pricing_mappings on c.ClassesLogPricingId equals p.Parent
          join pj        in new_pricessl          on p.Number equals pj.Parent
          join l in class_length_mappings         on c.ClassesLogLengthId equals l.Parent
          select new PricesLog {
            ClassesLogPricingId  = p.Id
          , ClassesLogLengthId   = l.Id
          , ExpiredDate          = c.ExpiredDate
          , FutureDate           = c.FutureDate
          , IsActive             = c.IsActive
          , Price                = c.Price
          };

      // The left join with the null check drops rows whose pricing is new, since the first query
      // already took them, then keeps rows whose length class is new.
      var result2
        = from c in ohOne._One8CsvHandler.Get<PricesLog>()
          join p in class_pricing_mappings on c.ClassesLogPricingId equals p.Parent
          join lj in new_pricessl on p.Number equals lj.Parent into gj
          from ex in gj.DefaultIfEmpty()
          where ex == null
          join l in class_length_mappings on c.ClassesLogLengthId equals l.Parent
          join pj        in new_lengthssll            on l.Number equals pj.Parent
          select new PricesLog {
            ClassesLogPricingId  = p.Id
          , ClassesLogLengthId   = l.Id
          , ExpiredDate          = c.ExpiredDate
          , FutureDate           = c.FutureDate
          , IsActive             = c.IsActive
          , Price                = c.Price
          };

      // Count() runs the first query just to test it; when it is empty, result2 is returned alone.
      var finalResult = result != null && result.Count() > 0
        ? result.Union(result2)
        : result2;

      return finalResult.ToList();
    }

  }

}
