/*
 * Converts user column settings between a list of UserColumnSpecs and a StringCollection using CSV
 * parsing and packaging, and builds the default column set. Both conversions return an empty
 * collection instead of null when the input is null or empty, and also when the CSV step yields
 * null or nothing. The defaults come from a table of object rows, which initColumnSpecs maps into
 * UserColumnSpecs objects.
 */
using Common;
using DbDrivers;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace SuperAce22
{
    public class SaColumnSpecs
    {
        public List<UserColumnSpecs> parseColumnSpecs(StringCollection data)
        {
            // data?.Count > 0 is false for a null collection as well as for an empty one, so both
            // cases yield an empty list.
            if (!(data?.Count > 0)) 
                return new List<UserColumnSpecs>();

            // Each string in the collection becomes one entry of the parser's input list.
            var columnSpecs = BuildCsv.ParseCsv<UserColumnSpecs>(data.Cast<string>().ToList());
            if (columnSpecs == null || columnSpecs.Count() <= 0)
                return new List<UserColumnSpecs>();

            return columnSpecs;
        }

        public StringCollection packageColumnSpecs(List<UserColumnSpecs> data)
        {
            var list = new StringCollection();
            if (!(data?.Count > 0)) 
                return list;

            // A null result from Package is absorbed by the null-conditional and falls through to
            // the empty collection below.
            var columnSpecs = BuildCsv.Package(data)?.ToArray();
            if (columnSpecs == null || columnSpecs.Count() <= 0)
                return list;

            list.AddRange(columnSpecs);
            return list;
        }

        // Fieldname     Caption       Visible     DefaultValue    DragDown
        public List<UserColumnSpecs> initColumnSpecs()
        {
            // Row element 0 feeds both Fieldname and Caption, so captions start out equal to the
            // field name. Elements 1 to 3 are cast to bool?, string and bool? in that order.
            // Example: the AgeCode row gives Visible null, DefaultValue "1" and DragDown true.
            return DefaultColumnSpecs().Select(x =>
                new UserColumnSpecs {
                    Fieldname    = x[0].ToString(), Caption      = x[0].ToString(),
                    Visible      = (bool?)x[1],     DefaultValue = (string)x[2],
                    DragDown     = (bool?)x[3]
                }).ToList();
        }

        // Fieldname     Visible     DefaultValue    DragDown
        internal static List<object[]> DefaultColumnSpecs()
        {
            // Each row is field name, Visible, DefaultValue, DragDown. A null cell means no value
            // is set for that property. The order of the rows is the order of the returned specs.
            var list = new List<object[]>();
            list.Add(new object[] { "PlotNumber",  null,       null,           null    });
            list.Add(new object[] { "TreeNumber",  null,       null,           null    });
            list.Add(new object[] { "PlotFactor",  null,       "",             true    });
            list.Add(new object[] { "AgeCode",     null,       "1",            true    });
            list.Add(new object[] { "Species",     null,       "",             false   });
            list.Add(new object[] { "Status",      true,       "",             false   });
            list.Add(new object[] { "Count",       true,       "1",            true    });
            list.Add(new object[] { "Dbh",         null,       "",             false   });
            list.Add(new object[] { "FormPoint",   null,       "16",           true    });
            list.Add(new object[] { "FormFactor",  null,       "",             null    });
            list.Add(new object[] { "TDF",         null,       "",             true    });
            list.Add(new object[] { "BoleHeight",  null,       "",             null    });
            list.Add(new object[] { "TotalHeight", true,       "",             null    });
            list.Add(new object[] { "CP",          true,       "",             false   });
            list.Add(new object[] { "CR",          true,       "",             false   });
            list.Add(new object[] { "VI",          true,       "",             false   });
            list.Add(new object[] { "DA",          true,       "",             false   });
            list.Add(new object[] { "UD",          true,       "",             false   });
            return list;
        }
    }
}
