/*
 * Edits the records of a stand through the One8Handler context: it adds, moves, merges and removes
 * plots and trees, keeps the stand's site index groups, assigns plot factors and age entries,
 * applies stand adjustments to tree segments, and turns text codes into table rows or ids. Most
 * lookups follow one pattern: take the shadow collection from the stand or, failing that, from its
 * project, match the trimmed input, and on a miss add a message to the optional Errors list and
 * return null. Some writes only change the in-memory entity graph, while others save at once
 * through Save or TrySave and report a failed save as a null result. Species combo changes decide
 * whether a combo can be reused, changed in place or must be copied, then hand the database work
 * to the Crudder instance.
 */
using Common;
using Db_Two2;
using BllCrud;
using BllShadow;
using ObneBex;
using System;
using System.Linq;
using System.Collections.Generic;

namespace BllEdit {

    /// <summary>
    /// Holds no per-call state beyond its helpers, so one instance can serve many calls; every
    /// method that reads or writes the database takes the One8Handler context from its caller.
    /// </summary>
    public class Editor {
        /// <summary>
        /// Message list that callers can read; none of the methods here add to it.
        /// </summary>
        public List<string> _messages { get; private set; } = new List<string>();
        ShadowManager _shadower = new ShadowManager();
        /// <summary>
        /// Does the multi-record work for plot merges and species combo sets, such as copying,
        /// creating and deleting them.
        /// </summary>
        Crudder _crudder = new Crudder();
        //
        //
        //----------------------------------
        public DataProjectMain GetProject(One8Handler db, int id) {
            // Returns whatever the project repository's GetOne gives for the id.
            return db.DataProjects.GetOne(id);
        }
        //----------------------------------
        //----------------------------------
        public CompanyFolder GetFolderForProject(One8Handler db, int id) {
            // A missing project gives a null folder instead of an exception, through the
            // null-conditional below.
            var proj = GetProject(db, id);
            return proj?.ShadowSetForData.CompanyFolder;
        }
        //----------------------------------
        //----------------------------------
        //----------------------------------
        public DataStandMain GetStand(One8Handler db, int id) {
            // Returns whatever the stand repository's GetOne gives for the id.
            return db.Stands.GetOne(id);
        }
        //----------------------------------
        //
        //----------------------------------
        public string PadLeftIfNumeric(string s, int maxpadlen) {
            // Pads only values that start with a digit and are shorter than the target. For
            // example "7" with length 4 becomes "0007", while "A7", "12345" and empty or null
            // input come back unchanged.
            if (s?.Length > 0) {
                // Only the first character is tested, so a mixed value such as "7B" is padded as
                // well, becoming "007B" at length 4.
                if (char.IsDigit(s[0])) {
                    if (s.Length < maxpadlen) {
                        return s.PadLeft(maxpadlen, '0');
                    }
                }
            }
            return s;
        }
        //----------------------------------
        //
        //----------------------------------
        public void finalizeTree(DataTreeMain tree) {
            // A null tree is ignored so callers can pass the result of a failed lookup.
            if (tree == null) {
                return;
            }

            // A tree counts as a count tree only when neither bole nor total height is positive;
            // missing heights are read as 0, so a tree with no heights at all is a count tree.
            tree.IsCountTree = !(tree.BoleHeight.GetValueOrDefault() > 0 || tree.TotalHeight.GetValueOrDefault() > 0);
            // Tree type and damage code get defaults only when unset, so values that are already
            // there are kept.
            if (tree.TreeType == null)
                tree.TreeType = "D";
            if (tree.DamageCode == null)
                tree.DamageCode = "";
        }
        //----------------------------------
        //
        //----------------------------------
        public int getNextSegmentNumber(List<DataTreeSegment> segments) {
            // The growth segment is left out of the maximum, so it never moves the numbering. For
            // segments 1, 2 and 3 plus the growth segment the maximum is 3 and the result is 4.
            var maxSegNbr = segments?.Where(x => x.SegmentNumber != Constants.GROWTH_SEGMENT_NUMBER).Max(x => x.SegmentNumber);

            // A null maximum, which comes from a null segment list, stays null here, and the
            // return line turns that into 1.
            var next = maxSegNbr + 1;
            return !next.HasValue ? 1 : next.Value;
        }
        //----------------------------------        
        //
        //----------------------------------
        public DataTreeMain addTree(DataPlotMain plot) {
            // The tree is added to the plot before it is numbered, so its own default number takes
            // part in the maximum; on a plot with no other trees the result is still 1.
            var tree = new DataTreeMain();
            // Links are set on both sides so the change works in memory before any save, and
            // nothing here saves.
            plot.DataTreeMains.Add(tree);
            tree.TreeNumber = getNextTreeNumber( plot );
            tree.DataPlotMain = plot;
            tree.DataPlotMainId = plot.Id;
            //
            return tree;
        }
        //----------------------------------
        //
        //----------------------------------
        public DataPlotMain findPlot(DataStandMain stand, string plotnumber) {
            // Matches the plot number exactly as stored, so "1" and "0001" are different plots; a
            // null plot collection gives null.
            return stand.DataPlotMains?.FirstOrDefault(x => x.PlotNumber == plotnumber);
        }
        //----------------------------------
        //
        //----------------------------------
        public DataPlotMain addPlot(DataStandMain stand, One8Handler db, string nmbr, Errors errors = null, string columnname = null) {
            // Builds the plot in memory through the two-argument overload, then saves it so that
            // it gets a database id.
            var plot = addPlot(stand, nmbr);
            //
            try {
                // On a failed save the error is logged and null is returned, which callers such as
                // moveTree treat as failure. The errors and columnname parameters are not written
                // to.
                db.Save();
            }
            catch (Exception exc) {
                var msg = "Database error creating new plot: " + nmbr;
                ErrorHandler.LogError(exc, msg);
                return null;
            }
            //
            return plot;
        }
        //----------------------------------
        //----------------------------------
        public string formatPlotNumber(string pnbr) {
            // Plot numbers are padded to four digits when they are numeric, so "12" is stored as
            // "0012" and sorts in the same way as text.
            return PadLeftIfNumeric(pnbr, 4);
        }
        //----------------------------------
        //
        //----------------------------------
        public void MergePlots(One8Handler db, int[] SrcPlotIds, int DestStandId) {
            // An empty id list is a no-op.
            if (SrcPlotIds == null || SrcPlotIds.Length == 0)
                return;

            var dstSand = db.Stands.GetOne(DestStandId);
            // The source stand comes from the first plot id alone, so every id in the array is
            // passed to the merge as if it belonged to that stand.
            var src = db.Plots.ReadOne(SrcPlotIds[0]);
            var srcStand = src.DataStandMain;
            if (dstSand == null || srcStand == null)
                return;

            // The destination stand's project id is passed for both the source and the destination
            // project arguments.
            _crudder.MergePlots(db, srcStand, dstSand, SrcPlotIds, dstSand.DataProjectMainId, dstSand.DataProjectMainId, null, null);
        }
        //----------------------------------
        //
        //----------------------------------
        void mergeSiteIndices(One8Handler db, DataStandMain src_stand, DataStandMain dst_stand) {
            // A destination that already holds four site index records is left alone, because
            // addIfSiteIndex allows at most four per stand.
            if (dst_stand.DataStandSiteIndexes?.Count == 4) return;

            // Each source species-to-site-index mapping is copied onto the destination through
            // addIfSiteIndex, which reuses, joins or creates site index groups; mappings without a
            // species id are skipped.
            foreach (var ms in src_stand.MapStandSpeciesSiteIndexes) {
                if (ms.StaticsSpeciesId != null) {
                    addIfSiteIndex(db, dst_stand, ms.DataStandSiteIndex.SiteIndex, ms.StaticsSpeciesId.Value);
                }
            }
        }
        //----------------------------------
        //
        //----------------------------------
        public bool? removePlot(DataStandMain stand, One8Handler db, DataPlotMain plot, Errors errors = null, string columnname = null) {
            // The plot is taken out of both the context and the stand's collection so that the
            // in-memory graph and the saved data agree, and the stand's edited date is stamped.
            db.Plots.Remove(plot);
            stand.DataPlotMains.Remove(plot);
            stand.EditedDate = DateTime.Now;
            //
            try {
                // Returns null when the save throws, after logging; otherwise it returns true. The
                // error and column parameters are not written to.
                db.Save();
            }
            catch (Exception exc) {
                var msg = "Database error rmoving plot: " + plot?.PlotNumber;
                ErrorHandler.LogError(exc, msg);
                return null;
            }
            //
            return true;
        }
        //----------------------------------
        //
        //----------------------------------
        public short getNextTreeNumber(DataPlotMain plot) {
            // The next number is the highest tree number plus one, for example 1, 2 and 5 give 6;
            // a null collection, or one whose maximum is null, gives 1. The result is cast to
            // short.
            var max = plot.DataTreeMains?.Max(x => x.TreeNumber);
            var next = max + 1;
            return (short)(!next.HasValue ? 1 : next.Value);
        }
        //----------------------------------
        //
        //----------------------------------
        public bool? moveTree(DataTreeMain data, DataStandMain stand, One8Handler db, string NooPlotNumber, bool isNewTree, Errors errors = null, string fieldname = null) {
            // The old plot and whether this tree is its only one are captured before any change,
            // because the move below changes the old plot's tree count.
            var old_plot = data.DataPlotMain;
            var wasOnlyTree = (old_plot.DataTreeMains.Count == 1);

            var dstPlot = findPlot(stand, NooPlotNumber);
            // When the target plot does not exist and the tree is alone on its plot, the plot
            // itself is renamed, which has the same effect as moving the tree but keeps the plot
            // row.
            if (dstPlot == null && wasOnlyTree) {            //if our only tree renumber the plot
                old_plot.PlotNumber = NooPlotNumber;
                return true;
            }

            //er, create plot
            if (dstPlot == null) {
                // Creates and saves the destination plot. For a new tree its number is reset to 1,
                // because it will be the first tree on the fresh plot.
                dstPlot = addPlot(stand, db, NooPlotNumber, errors, fieldname);
                data.TreeNumber = isNewTree ? (short)1 : data.TreeNumber; //reset so we dont trip next tree on new plot
            }

            // A null here means the plot could not be saved, and that is passed on to the caller
            // as null.
            if (dstPlot == null)
                return null;

            // Move tree to new parent
            old_plot.DataTreeMains.Remove(data);
            // The tree is relinked on both sides and by id. Nothing here saves the move itself;
            // any save comes from removePlot below or from the caller.
            dstPlot.DataTreeMains.Add(data);
            data.DataPlotMain = dstPlot;
            data.DataPlotMainId = dstPlot.Id;

            // If old plot is now empty, remove it
            if (wasOnlyTree)
                removePlot(stand, db, old_plot, errors, fieldname);

            return true;
        }
        //
        //----------------------------------
        public string getNextPlotNumber(DataStandMain stand) {
            // The plot numbers are read once as a query over the stand's current plots.
            var plots = stand.DataPlotMains.Select(x => x.PlotNumber);
            int cnt = 1;
            string nmbr = formatPlotNumber(cnt.ToString());
            // Tries "0001", "0002" and so on until a formatted number is not in use, so with 0001,
            // 0002 and 0004 taken the result is 0003. An empty stand gets "0001".
            while (plots != null && plots.Contains(nmbr)) {
                nmbr = formatPlotNumber((++cnt).ToString());
            }
            return nmbr;
        }
        //----------------------------------
        //----------------------------------
        public DataPlotMain addPlot(DataStandMain stand, string plotnumber = null) {
            //
            var nmbr = (plotnumber == null) ? getNextPlotNumber(stand) : plotnumber;
            var plot = new DataPlotMain();
            //
            stand.DataPlotMains.Add(plot);
            plot.PlotNumber = nmbr;
            // A new plot takes the stand's data date. This overload does not save; the overload
            // with a context does.
            plot.PlotDate = stand.DateOfStandData;
            plot.DataStandMain = stand;
            plot.DataStandMainId = stand.Id;
            stand.EditedDate = DateTime.Now;
            //
            return plot;
        }
        //----------------------------------
        //----------------------------------
        public DataStandMetric addStandMetrics(One8Handler db, DataStandMain stand) {
            // A null stand gives null, so the caller can chain the result into addTreeDbhMetrics,
            // which also accepts null.
            if (stand == null) {
                return null;
            }
            var dsm = new DataStandMetric();
            stand.DataStandMetrics.Add(dsm);
            dsm.DataStandMain = stand;
            dsm.DataStandMainId = stand.Id;
            stand.EditedDate = DateTime.Now;

            // Adding metrics to a stand with the source code "TC" changes that code to "KB"; other
            // codes are left as they are.
            if( stand.ZZv2d2_StandSourceCode == "TC" ) {
                stand.ZZv2d2_StandSourceCode = "KB";
            }

            return dsm;
        }
        //----------------------------------
        //----------------------------------
        public DataTreeDbhMetric addTreeDbhMetrics(DataStandMetric dsm) {
            // A null stand metric gives null, which matches the null that addStandMetrics returns.
            if (dsm == null) {
                return null;
            }
            var dtdm = new DataTreeDbhMetric();

            // The new row is linked by reference and by id but is not saved here.
            dsm.DataTreeDbhMetrics.Add(dtdm);
            dtdm.DataStandMetric = dsm;
            dtdm.DataStandMetricId = dsm.Id;

            return dtdm;
        }
        //----------------------------------
        //----------------------------------
        public DataStandSiteIndex addIfSiteIndex(One8Handler db, DataStandMain stand, int siteindex, string spcsabrv) {
            // Resolves the species abbreviation to its static species id, then hands off to the id
            // overload. An unknown abbreviation gives null.
            var sp = db.StaticSpecies.ReadOne(x => x.SpcsAbrv == spcsabrv);
            if (sp == null) {
                return null;
            }

            return addIfSiteIndex(db, stand, siteindex, sp.Id);
        }
        //----------------------------------
        //
        //----------------------------------
        public DataStandSiteIndex addIfSiteIndex(One8Handler db, DataStandMain stand, int siteindex, int spid) {
            // The stand's species-to-site-index mappings are copied to a list once, so every
            // search below sees the same snapshot.
            var sitemaps = stand.MapStandSpeciesSiteIndexes.ToList();
            //First, find a combo that matches exactly to speices and SiteIndex (this tree uses that combo) 
            var map = sitemaps.FirstOrDefault(x => x.DataStandSiteIndex.SiteIndex == siteindex && x.StaticsSpeciesId == spid);
            var siteindexrec = map?.DataStandSiteIndex;

            // An exact species and site index pair already exists, so its record is reused with no
            // write.
            if (siteindexrec != null) {
                return siteindexrec;
            }

            //Find a site index for same species - it can only be attached to one site index value.
            //ensure one and only one
            map = sitemaps.FirstOrDefault(x => x.StaticsSpeciesId == spid);
            // A species may belong to only one site index, so a species already mapped to a
            // different value is refused with null and no change.
            if (map != null) {
                return null;
            }

            //Find all existing combos for this SI
            var existing = sitemaps.Where(x => x.DataStandSiteIndex.SiteIndex == siteindex).ToList();
            // A site index value shared by one or two species can take another species. The new
            // mapping joins that group and the group's record is returned. A group that already
            // has three species does not take more, and the code goes on to the new-group path
            // below.
            if (existing.Count > 0 && existing.Count < 3) {   //add to this group
                var newix = addSiteIndexMap(db, stand, spid, existing);
                // A failed save while adding the mapping gives null.
                if (newix == null) return null;

                return existing[0].DataStandSiteIndex;       //append to existing group
            }

            //Unable to ass to existing group for whatever reason.
            //4 combos per stand max. If 4 or more return null
            if (stand.DataStandSiteIndexes?.Count >= 4) {
                return null;
            }

            //find index for new group
            var sequences = stand.DataStandSiteIndexes.Select(x => x.Sequence).ToList();
            var seq = findFirstSequence(sequences, 1);

            siteindexrec = new DataStandSiteIndex() {
                DataStandMainId = stand.Id,
                Sequence = seq,
                SiteIndex = siteindex
            };

            // The first species in a new group always gets mapping sequence 1.
            var sitemap = new MapStandSpeciesSiteIndex() {
                DataStandMainId = stand.Id,
                StaticsSpeciesId = spid,
                DataStandSiteIndex = siteindexrec,
                Sequence = 1
            };

            db.SiteIndexes.Add(siteindexrec);
            db.SiteIndexMap.Add(sitemap);

            // TrySave returns a collection of problems, and a non-empty one is treated as failure
            // with null; a null result counts as success.
            if (db.TrySave()?.Count > 0)
                return null;

            return siteindexrec;
        }
        //----------------------------------
        //
        //----------------------------------
        int findFirstSequence(List<int> sequences, int start) {
            // Sorts the list passed in, in place. Then it walks the list from start and returns
            // the first value that is missing, or one past the run. For example [3, 1, 2, 5] from
            // 1 gives 4, and an empty list gives start.
            sequences.Sort();
            var candidate = start;
            var cnt = sequences.Count;

            for (int ix = 0; ix < cnt; ++ix) {
                if (candidate != sequences[ix])
                    return candidate;
                ++candidate;
            }

            return candidate;
        }
        //----------------------------------
        //
        //----------------------------------
        MapStandSpeciesSiteIndex addSiteIndexMap(One8Handler db, DataStandMain stand, int spid, List<MapStandSpeciesSiteIndex> already) {
            // The mapping's sequence is the first free one among the group's mappings, so for a
            // group with sequences 1 and 3 the new mapping gets 2.
            var sequences = already.Select(x => x.Sequence).ToList();
            var seq = findFirstSequence(sequences, 1);

            // Every mapping in a group points to the same site index record, so the first one
            // supplies it.
            var siteindexrec = already[0].DataStandSiteIndex;
            var sitemap = new MapStandSpeciesSiteIndex() {
                DataStandMainId = stand.Id,
                DataStandMain = stand,
                StaticsSpeciesId = spid,
                DataStandSiteIndex = siteindexrec,
                Sequence = seq         //first missing
            };

            db.SiteIndexMap.Add(sitemap);

            // Returns null when TrySave reports any problem and the new mapping otherwise; the
            // callers turn that null into their own failure result.
            if (db.TrySave()?.Count > 0)
                return null;

            return sitemap;
        }
        //----------------------------------
        /// <summary>
        /// Used when change plot factor input for a tree
        /// </summary>
        public bool? updatePlotFactor(One8Handler db, DataTreeMain tree, DataStandMain stand, ParseCore.PfType pft, string pfs, Errors errors = null, string columnname = null) {
            // Returns true when a factor is assigned, null when the input names a factor that
            // cannot be found (with a message in errors), and false for any other factor type,
            // which leaves the tree unchanged.
            switch(pft) {
            case ParseCore.PfType.Basal:
            case ParseCore.PfType.FixedArea:
            case ParseCore.PfType.Radius:
            case ParseCore.PfType.Strip:
            case ParseCore.PfType.FixedAreaRectang: {
                // These types use the stand's own numbered plot factor entries, chosen by the
                // digit in the input.
                var spf = getStandSamplingFactor(stand, pft, pfs, errors, columnname);
                if( spf == null) {
                    return null;
                }

                // The id, the navigation property and the raw input text are all set, so the tree
                // can show what was typed and still link to the resolved factor.
                tree.DataStandPlotFactorId = spf.Id;
                tree.DataStandPlotFactor = spf;
                tree.PlotFactorInput = pfs;
                return true;
            }
            case ParseCore.PfType.BasalNumeric:
            case ParseCore.PfType.StandAlone100:
            case ParseCore.PfType.VariableRadius: {
                // These types use one shared factor per type that has no stand, so the input only
                // chooses the type.
                var spf = getSystemSamplingFactor(db, pft, pfs, errors, columnname);
                if ( spf == null) {
                    return null;
                }

                tree.DataStandPlotFactorId = spf.Id;
                tree.DataStandPlotFactor = spf;
                tree.PlotFactorInput = pfs;
                return true;
            }
            default:
                return false;
            }
        }
        //----------------------------------
        //
        //----------------------------------
        DataStandPlotFactor getSystemSamplingFactor(One8Handler db, ParseCore.PfType? pft, string pfs, Errors errors = null, string columnname = null) {
            // The enum value is compared as an int with the stored PfType column.
            var ipft = ( int )pft.Value;
            // A row with a null stand id is taken as the shared factor for that type.
            var plot_fctr = db.PlotFactors.GetOne(x => x.PfType == ipft && x.DataStandMainId == null);
            if( plot_fctr == null) {
                errors?.Add($"{pfs} plot factor not recognized", ErrorCategory.IncorrectInput, columnname);
                return null;
            }
            return plot_fctr;
        }
        //
        //----------------------------------
        DataStandPlotFactor getStandSamplingFactor(DataStandMain stand, ParseCore.PfType? pft, string pfs, Errors errors = null, string columnname = null) {
            // The input must be exactly two characters; the second is read as the factor number.
            // For example a two-character input ending in 3 selects the stand entry with PfNumber
            // 3 of the given type.
            if(pfs.Length !=2)
            {
                errors?.Add($"Malformed string in plot factor.", ErrorCategory.IncorrectInput, columnname);
                return null;
            }

            var pfnum = pfs[1].ToString().parse_i();
            var ipft = ( int )pft.Value;
            // Both the number and the type must match, so the same number can exist under
            // different factor types within one stand.
            var plot_fctr = stand.DataStandPlotFactors.Where(x => x.PfNumber == pfnum && x.PfType == ipft).FirstOrDefault();
            if( plot_fctr == null) {
                errors?.Add($"{pfs} plot factor entry not set in stand", ErrorCategory.IncorrectInput, columnname);
                return null;
            }
            return plot_fctr;
        }
        //
        //----------------------------------
        //
        //----------------------------------
        public DataStandTreeAge getAgeEntryFromAgeCode(DataStandMain stand, object obj, Errors errors = null, string columnname = null ) {
            // The object is parsed by parse_i into a nullable int. A null object, or text that
            // gives no number, is reported as an invalid age code.
            var agecode = obj?.parse_i();
            if( agecode == null) {
                errors?.Add( $"Age code is invalid.", ErrorCategory.IncorrectInput, columnname);
                return null;
            }

            // Matches on the stand's age code, not on the age itself; getAgeEntryFromAge below
            // matches on the age value.
            var age = stand.DataStandTreeAges.Where( x => x.AgeCode == ( int ) agecode ).FirstOrDefault();
            if(age == null) {
                errors?.Add( $"'{agecode}'. Age code entry not set in stand", ErrorCategory.IncorrectInput, columnname);
                return null;
            }
            return age;
        }
        /// <summary>
        /// Finds the stand age entry whose age equals the parsed number. Input that does not parse,
        /// or an age with no entry in the stand, adds an error and gives null.
        /// </summary>
        public DataStandTreeAge getAgeEntryFromAge(DataStandMain stand, object obj, Errors errors = null, string columnname = null ) {
            var age = obj?.parse_i();
            if( age == null) {
                errors?.Add( $"Age is invalid.", ErrorCategory.IncorrectInput, columnname);
                return null;
            }

            var ageEntry = stand.DataStandTreeAges.Where( x => x.Age == age).FirstOrDefault();
            if(ageEntry == null) {
                errors?.Add( $"'{age}'. Age entry not set in stand", ErrorCategory.IncorrectInput, columnname);
                return null;
            }
            return ageEntry;
        }
        //
        //----------------------------------
        public int applyStandAdjustments(One8Handler db, List<ClassesAdjustment> adjusts, DataStandMain stand) {
            // Loads every tree of the stand that is due for adjustment, then tries the adjustments
            // on each.
            var trees = db.Trees.GetTreesForAdjustments(stand.Id);

            var isChanged = false;
            foreach (var tree in trees) {
                if (adjustTree(adjusts, tree)) {
                    isChanged = true;
                }
            }

            // When no tree changed, nothing is saved and 0 is returned; otherwise the result of
            // Save is returned.
            if (!isChanged)
                return 0;

            return db.Save();
        }

        //----------------------------------
        //
        //----------------------------------
        bool adjustTree(List<ClassesAdjustment> adjusts, DataTreeMain tree) {
            // Trees without segments are skipped, since the adjustment writes to the first
            // segment.
            if (tree == null || tree.DataTreeSegments.Count <= 0)
                return false;

            // The adjustments are tried in list order and the first that applies wins, so a tree
            // gets at most one adjustment even when several match.
            foreach (var a in adjusts) {
                if (adjustTree(a, tree)) {
                    return true;
                }
            }

            return false;
        }

        //----------------------------------
        //
        //----------------------------------
        bool adjustTree(ClassesAdjustment adjust, DataTreeMain tree) {

            //if adjustment exists for specific species
            if (!string.IsNullOrEmpty(adjust.ZZv3d13_SpcsAbrv) && tree.SpcsAbrv != adjust.ZZv3d13_SpcsAbrv) {
                return false;
            }

            // A negative minimum or maximum turns that bound off. A null tree age compares false
            // on both tests, so such a tree passes both bounds.
            if (adjust.MinimumAge >= 0 && (int?)tree.DataStandTreeAge.Age < (int?)adjust.MinimumAge) {
                return false;
            }

            if (adjust.MaximumAge >= 0 && (int?)tree.DataStandTreeAge.Age > (int?)adjust.MaximumAge) {
                return false;
            }

            //update segment 1
            var segment1 = tree.DataTreeSegments.First();    //updates everyone with segment 1 regardless of width

            // The segment's BdFtPD is set to "1" even when both multipliers are exactly 1.0.
            segment1.BdFtPD = "1";
            if (adjust.BoardFootMultiplier != 1.0) {
                // makePercents splits the multiplier into two parts that are stored as shorts in
                // the LD and DD fields. A multiplier of exactly 1.0 leaves those fields as they
                // were.
                var percent = Common.ComputeCore.makePercents(adjust.BoardFootMultiplier);
                segment1.BdFtLD = ( short ) percent.Item1;
                segment1.BdFtDD = ( short ) percent.Item2;
            }
            if (adjust.CubicFootMultiplier != 1.0) {
                var percent = Common.ComputeCore.makePercents(adjust.CubicFootMultiplier);
                segment1.CuFtLD = ( short ) percent.Item1;
                segment1.CuFtDD = ( short ) percent.Item2;
            }

            return true;
        }

        //----------------------------------
        //
        //----------------------------------
        public void UpdateZmzp(int projectId, DataStandMain zmzp, double deltaAcres) {
            // The value passed in replaces the stand's gross geographic acres; it is not added to
            // the old value.
            zmzp.GrossGeographicAcres = deltaAcres;
        }
        //----------------------------------
        //
        //----------------------------------
        public SpecSpeciesCombo GetSpeciesCombo(One8Handler db, DataProjectMain project, string noo_spcs_group, Errors errors = null) {
            // The species group is resolved to static species ids through the project's species
            // table, and then an existing combo with that exact group text is reused or a new one
            // is created.
            var spids = parseSpecies(project, noo_spcs_group);
            if (spids == null)      //error in species
                return null;

            return findOrAddCombo(db, noo_spcs_group, spids);
        }
        //----------------------------------
        //
        //----------------------------------
        public SpecSpeciesCombo EditSpeciesCombo(One8Handler db, DataProjectMain project, SpecSpeciesCombo combo, string noo_spcs_group, Errors errors = null) {
            // The errors list is not passed on to parseSpecies, so a failed parse returns null
            // without a message.
            var spids = parseSpecies(project, noo_spcs_group);
            if (spids == null)      //error in species
                return null;

            //species unchanged: return combo, else create new pricing set
            if (isSame(db, combo.Id, spids)) {
                return combo;      //species are unchanged
            }

            //if combo is used for a single tree, toss its pricing set
            if ((combo.ClassesLogPricings?.Count ?? 0) + (combo.ClassesPilingPricings?.Count ?? 0)+ (combo.ClassesPolePricings?.Count ?? 0)== 1) {
                _crudder.DeleteSpeciesComboSet(db, combo);
            }

            return findOrAddCombo(db, noo_spcs_group, spids);
        }
        //----------------------------------
        //
        //----------------------------------
        List<int> parseSpecies(DataProjectMain project, string sp_group, Errors errors = null) {
            // The group is split on single spaces, so a double space gives an empty token, which
            // _getSpecies rejects and which makes the whole parse return null.
            var sortfactors = sp_group.Split(' ');
            if (sortfactors == null || sortfactors.Length == 0) {
                errors?.Add("Malformed species group. Separate spcs abreviations with spaces.", ErrorCategory.IncorrectInput, null);
                return null;
            }

            var spids = new List<int>();
            foreach (var s in sortfactors) {
                var td_spec = getSpecies(project, s, errors);
                // One unknown code fails the whole group, so a partial id list is never returned.
                if (td_spec == null) {
                    return null;
                }

                // A species table entry without a static species id is reported as an internal
                // error and also logged.
                if (td_spec.StaticsSpeciesId == null) {
                    var msg = "Species " + s + " internal error";
                    errors?.Add(msg, ErrorCategory.InternalError, null);
                    ErrorHandler.LogError(msg);
                    return null;    //fatal
                }

                spids.Add(td_spec.StaticsSpeciesId.Value);
            }

            return spids;
        }
        //----------------------------------
        //
        //----------------------------------
        bool isSame(One8Handler db, int orig_combo_id, List<int> spids) {
            //have to read in these days, cant simply compare old spec abrvs.  WV spcs abrv are not same across companies now.
            var orig_spids = db.SpeciesComboMaps.SelectiveRead<int>(x => x.SpecSpeciesComboId == orig_combo_id, y => y.StaticsSpeciesId).ToList();

            // Equal counts plus each new id being in the original set means the two sets match,
            // for example [1, 2] against [2, 1].
            if (orig_spids.Count != spids.Count)
                return false;

            foreach (var spid in spids) {
                if (!orig_spids.Contains(spid))
                    return false;
            }

            return true;
        }
        //----------------------------------
        //
        //----------------------------------
        public SpecSpeciesCombo FindSpeciesCombo(One8Handler db, string spcs_group) {
            // Combos are matched by their abbreviation group text exactly as stored.
            return db.SpeciesCombos.GetOne(x => x.SpcsAbrvGroup == spcs_group);
        }
        //----------------------------------
        //
        //----------------------------------
        public int? AddSpeciesToCombo(One8Handler db, int orig_combo_id, int spid, string SpcsAbrv) {
            var orig_combo = db.SpeciesCombos.GetOne(orig_combo_id);

            // Works out the abbreviation group the combo would have after the addition; when a
            // combo with that text already exists, its id is returned and nothing is written.
            var ssa = _crudder.AddToSpcsAbrvGrp(orig_combo.SpcsAbrvGroup, SpcsAbrv);
            var combo = FindSpeciesCombo(db, ssa);
            if (combo != null)
                return combo.Id;

            //if combo is used for multiple trees or for a stand info entry, create whole new species set
            if ((orig_combo.ClassesLogPricings?.Count ?? 0) + (orig_combo.ClassesPilingPricings?.Count ?? 0) + (orig_combo.ClassesPolePricings?.Count ?? 0) > 1) {
                orig_combo = _crudder.CopySpeciesComboSet(db, orig_combo_id);
            }
            //have combo is made of zero or one tree uses
            return _crudder.AddSpeciesToCombo(db, orig_combo, spid, SpcsAbrv);
        }
        //----------------------------------
        //
        //----------------------------------
        public int? RemoveSpeciesFromCombo(One8Handler db, int orig_combo_id, int spid, string SpcsAbrv) {
            var orig_combo = db.SpeciesCombos.GetOne(orig_combo_id);

            // Same flow as AddSpeciesToCombo: work out the shorter group text, reuse a matching
            // combo, or change the original, copying it first when more than one pricing entry
            // uses it.
            var ssa = _crudder.RemoveFromSpcsAbrvGrp(orig_combo.SpcsAbrvGroup, SpcsAbrv);
            var combo = FindSpeciesCombo(db, ssa);
            if (combo != null) {
                return combo.Id;
            }

            //if combo is used for multiple trees or for a stand info entry, create whole new species set
            if ((orig_combo.ClassesLogPricings?.Count ?? 0) + (orig_combo.ClassesPilingPricings?.Count ?? 0)+ (orig_combo.ClassesPolePricings?.Count ?? 0)>1 ) {
                orig_combo = _crudder.CopySpeciesComboSet(db, orig_combo_id);
            }

            //have combo is made of zero or one tree uses
            return _crudder.RemoveSpeciesFromCombo(db, orig_combo, spid, SpcsAbrv);
        }
        //----------------------------------
        //
        //----------------------------------
        SpecSpeciesCombo findOrAddCombo(One8Handler db, string noo_spcs_group, List<int> spids) {
            // Reuse comes first, so the same group text never gets a second combo set here.
            var combo = FindSpeciesCombo(db, noo_spcs_group);
            if (combo != null) {
                return combo;
            }

            return _crudder.CreateNewSpeciesComboSet(db, spids, noo_spcs_group);
        }

        //----------------------------------
        //
        //----------------------------------
        public ClassesTreeSpecy getSpecies(One8Handler db, int? shadowId, object obj, Errors errors = null, string columnname = null) {
            // No shadow id gives null with no error added.
            if (!shadowId.HasValue) {
                return null;
            }
            var shadows = db.Species.ShadowGet(shadowId.Value).ToList();
            return _getSpecies(shadows, obj, errors, columnname);
        }
        //----------------------------------
        //
        public ClassesTreeSpecy getSpecies(DataProjectMain project, object obj, Errors errors = null, string columnname = null) {
            // Takes the species table from the project's data shadow set; a missing species shadow
            // gives a null collection, which _getSpecies reports as not found.
            var shadows = project.ShadowSetForData.ShadowTreeSpc?.ClassesTreeSpecies;
            return _getSpecies(shadows, obj, errors, columnname);
        }
        //
        public ClassesTreeSpecy getSpecies(DataStandMain stand, object obj, Errors errors = null, string columnname = null) {
            // The stand's own species table is used when it has one; otherwise the project's table
            // is used.
            var shadows = stand.ShadowSetForData?.ShadowTreeSpc?.ClassesTreeSpecies ?? stand.DataProjectMain.ShadowSetForData.ShadowTreeSpc?.ClassesTreeSpecies;
            return _getSpecies(shadows, obj, errors, columnname);
        }
        //
        ClassesTreeSpecy _getSpecies(ICollection<ClassesTreeSpecy> shadows, object obj, Errors errors = null, string columnname = null) {
            // Input is trimmed and upper-cased, so " df " is looked up as "DF". Empty input, or
            // input longer than three characters, is rejected as malformed.
            var s = obj?.ToString()?.Trim()?.ToUpper();
            if (string.IsNullOrEmpty(s) || s.Length > 3) {
                errors?.Add("Malformed species code", ErrorCategory.IncorrectInput, columnname);
                return null;
            }

            // Input that parses as a number is matched on the input code, for example "12" matches
            // InputCode 12; anything else is matched on the abbreviation.
            var numeric = s.parse_i();
            var spcs = numeric != null ? shadows?.FirstOrDefault(x => x.InputCode == numeric) :
                                            shadows?.FirstOrDefault(x => x.SpcsAbrv == s);

            if (spcs == null) {
                errors?.Add($"'{s}'. Species not found in table", ErrorCategory.IncorrectInput, columnname);
                return null;
            }

            return spcs;
        }
        //----------------------------------
        //
        //----------------------------------
        public int? getSortCodeId(One8Handler db, int? shadowId, object obj, Errors errors = null, string columnname = null) {
            if (!shadowId.HasValue) {
                return null;
            }
            // The log sort table comes from the shadow id, and the resolved sort's id is returned.
            var shadows = db.LogSorts.ShadowGet(shadowId.Value).ToList();
            return _getSortCode(shadows, obj, errors, columnname)?.Id;
        }
        //
        public ClassesLogSort getSortCode(DataStandMain stand, object obj, Errors errors = null, string columnname = null) {
            // The stand's log sort table is used when it has one; otherwise the project's table is
            // used.
            var shadows = stand.ShadowSetForData?.ShadowLogSort?.ClassesLogSorts ?? stand.DataProjectMain.ShadowSetForData.ShadowLogSort?.ClassesLogSorts;
            return _getSortCode(shadows, obj, errors, columnname);
        }
        //
        ClassesLogSort _getSortCode(ICollection<ClassesLogSort> shadows, object obj, Errors errors = null, string columnname = null) {
            // Sort codes are trimmed but not upper-cased, so the input code must match in case. A
            // null table, or no match, adds an error and gives null.
            var sortcode = obj?.ToString()?.Trim();
            ClassesLogSort sort = null;
            if (shadows != null)
                sort = shadows.Where(x => x.InputCode == sortcode).FirstOrDefault();

            if (sort == null) {
                errors?.Add($"'{sortcode ?? "null"}'. SortCode not found in table", ErrorCategory.IncorrectInput, columnname);
            }
            return sort;
        }
        //----------------------------------
        //
        //----------------------------------
        public int? getGradeCodeId(One8Handler db, int? shadowId, object obj, Errors errors = null, string columnname = null) {
            if (!shadowId.HasValue) {
                return null;
            }
            // The log grade table comes from the shadow id, and the resolved grade's id is
            // returned.
            var shadows = db.LogGrades.ShadowGet(shadowId.Value).ToList();
            return _getGradeCode(shadows, obj, errors, columnname)?.Id;
        }
        //
        public ClassesLogGrade getGradeCode(DataStandMain stand, object obj, Errors errors = null, string columnname = null) {
            // The stand's log grade table is used when it has one; otherwise the project's table
            // is used.
            var shadows = stand.ShadowSetForData?.ShadowLogGrade?.ClassesLogGrades ?? stand.DataProjectMain.ShadowSetForData.ShadowLogGrade?.ClassesLogGrades;
            return _getGradeCode(shadows, obj, errors, columnname);
        }
        //
        ClassesLogGrade _getGradeCode(ICollection<ClassesLogGrade> shadows, object obj, Errors errors = null, string columnname = null) {
            // Grade codes are trimmed but not upper-cased and must match the input code exactly; a
            // miss adds an error and gives null.
            var gradecode = obj?.ToString()?.Trim();

            ClassesLogGrade grd = null;
            if (shadows != null)
                grd = shadows.Where(x => x.InputCode == gradecode).FirstOrDefault();

            if (grd == null) {
                errors?.Add($"'{gradecode ?? "null"}'. GradeCode not found in table", ErrorCategory.IncorrectInput, columnname);
            }
            return grd;
        }
        //----------------------------------
        //
        //----------------------------------
        public int? getStaticCostTypeId(One8Handler db, object obj, Errors errors = null, string columnname = null) {
            var s = obj?.ToString()?.Trim();
            // The cost type is matched by exact name after trimming; a miss adds an error and
            // gives a null id.
            var ctype = db.CostTypes.GetOne(x => x.Name == s);
            if (ctype == null) {
                errors?.Add($"Unrecognized cost type: {s ?? "null"}", ErrorCategory.IncorrectInput, columnname);
            }
            return ctype?.Id;
        }
        //----------------------------------
        //
        //----------------------------------
        public int? getStaticCostCombineId(One8Handler db, object obj, Errors errors = null, string columnname = null) {
            // The input is parsed to an int and matched on the combine's input code; text that
            // does not parse leaves ix null.
            int? ix = obj?.ToString()?.parse_i();
            var comb = db.CostCombines.GetOne(x => x.InputCode == ix);
            if (comb == null && errors != null) {
                errors.Add($"Unrecognized cost combine input code: {obj?.ToString() ?? "null"}", ErrorCategory.IncorrectInput, columnname);
            }
            return comb?.Id;
        }
        //----------------------------------
        //
        //----------------------------------
        public int? getLineItemId(One8Handler db, object obj, Errors errors = null, string columnname = null) {
            var s = obj?.ToString()?.Trim();
            // Line items are matched on their description after trimming; a miss adds an error and
            // gives a null id.
            var ctype = db.LineItems.GetOne(x => x.Description == s);
            if (ctype == null) {
                errors?.Add($"Unrecognized line item: {s ?? "null"}", ErrorCategory.IncorrectInput, columnname);
            }
            return ctype?.Id;
        }
        //----------------------------------
        //
        //----------------------------------
        public int? getStaticUnitTypeId(One8Handler db, object obj, Errors errors = null, string columnname = null) {
            var s = obj?.ToString()?.Trim();
            // Unit types are matched by name with both sides upper-cased, so "acre" and "ACRE"
            // find the same row.
            var ut = db.UnitTypes.GetOne(x => x.Name.ToUpper() == s.ToUpper());
            if (ut == null) {
                errors?.Add($"Unrecognized unit type: {s ?? "null"}", ErrorCategory.IncorrectInput, columnname);
            }
            return ut?.Id;
        }
        //----------------------------------
        //
        //----------------------------------
        public int? getStaticSpeciesId(One8Handler db, object obj, Errors errors = null, string columnname = null) {
            var s = obj?.ToString()?.Trim();
            // The static species is matched on its abbreviation, trimmed but not upper-cased; a
            // miss adds an error and gives a null id.
            var ss = db.StaticSpecies.GetOne(x => x.SpcsAbrv == s);
            if (ss == null) {
                errors?.Add($"Unrecognized species: {s ?? "null"}", ErrorCategory.IncorrectInput, columnname);
            }
            return ss?.Id;
        }

        //----------------------------------
        //
        //----------------------------------
        public GroupSpeciesSortGrade getSortGradeGroup(One8Handler db, CompanyFolder folder, object obj, Errors errors = null, string columnname = null) {
            var s = obj?.ToString()?.Trim()?.ToUpper();
            // Species groups belong to a company folder; the input is upper-cased and matched on
            // the group's abbreviation within the given folder only.
            var sp = db.SortGradeSpeciesGroups.ReadOne(x => x.CompanyFolderId == folder.Id && x.Abbrev == s );
            if (sp == null) {
                errors?.Add($"'{s}'. SpeciesGroup not found in table", ErrorCategory.IncorrectInput, columnname);
                return null;
            }
            return sp;
        }
        //----------------------------------
        //
        //----------------------------------
        public GroupSpeciesASubO getASubOGroup(One8Handler db, CompanyFolder folder, string SpcsAbrv) {
            // Returns the folder's group with this abbreviation, or creates one and saves it at
            // once so that the returned group has its id.
            var pa = db.ASubOSpeciesGroups.ReadOne(x => x.CompanyFolderId == folder.Id && x.Abbrev == SpcsAbrv );
            if (pa != null) {
                return pa;
            }

            pa = new GroupSpeciesASubO() {
                CompanyFolderId = folder.Id,
                Abbrev = SpcsAbrv
            };

            db.ASubOSpeciesGroups.Add(pa);
            db.Save();

            return pa;
        }

        //----------------------------------
        //
        public (float? asub0, int? groupid, int? ruleid)? ParseSpeciesASubO(CompanyFolder folder, DataProjectMain project, string s, Errors errors = null) {
            // Input that starts with a digit is a literal value, parsed as a float within the
            // bounds 0 and 1, for example "0.35" gives (0.35, null, null). Any other input names a
            // species group.
            if (Valids.isFirstCharNumeric(s)) {
                var val = Valids.parseValidFloat(s, 0f, 1f, "ASubO", errors);            //name kept around for error messages 
                if (val == null)
                    return null;

                return (val, null, null);
            }

            // Looks up the folder's group with this abbreviation, then the rule inside it that has
            // the same abbreviation and the project's ASubO rule shadow id. On success the value
            // part is null and the ids are set.
            var grp = folder.GroupSpeciesASubOes.Where(x => x.Abbrev == s).FirstOrDefault();
            if (grp == null) {
                errors?.Add($"Did not find ASubO rule for {s}", ErrorCategory.IncorrectTables, null);
                return null;
            }

            var rule_sid = project.ShadowSetForRule.RulesASubOShadowId;
            var rule = grp.RulesASubOes.Where(x => x.SpcsAbrv == s && x.ShadowId == rule_sid).FirstOrDefault();

            if (rule == null) {
                errors?.Add($"Did not find ASubO rule for {s}", ErrorCategory.IncorrectTables, null);
                return null;
            }

            return (null, grp.Id, rule.Id);
        }

        //
        //----------------------------------
        //
        public (float? ffactor, int? groupid, int? ruleid)? ParseSpeciesFormFactor(CompanyFolder folder, DataProjectMain project, string s, Errors errors = null) {
            // Works the same way as ParseSpeciesASubO: a leading digit means a float within the
            // bounds 0 and 1, and any other input needs a group and a rule under the project's
            // form factor rule shadow.
            if (Valids.isFirstCharNumeric(s)) {
                var val = Valids.parseValidFloat(s, 0f, 1f, "FormFactor", errors);            //name kept around for error messages 
                if (val == null)
                    return null;

                return (val, null, null);           
            }

            var grp = folder.GroupSpeciesFormFactors.Where(x => x.Abbrev == s).FirstOrDefault();
            if (grp == null) {
                errors?.Add($"Did not find FormFactor rule for {s}", ErrorCategory.IncorrectTables, null);
                return null;
            }

            var rule_sid = project.ShadowSetForRule.RulesFormFactorShadowId;
            var rule = grp.RulesFormFactors.Where(x => x.SpcsAbrv == s && x.ShadowId == rule_sid).FirstOrDefault();

            if (rule == null) {
                errors?.Add($"Did not find FormFactor rule for {s}", ErrorCategory.IncorrectTables, null);
                return null;
            }

            return (null, grp.Id, rule.Id);
        }

        //
        //----------------------------------
        //
        public (float? barkfactor, int? groupid, int? ruleid)? ParseSpeciesBarkFactor(CompanyFolder folder, DataProjectMain project, string s, Errors errors = null) {
            // Works the same way as ParseSpeciesASubO: a leading digit means a float within the
            // bounds 0 and 1, and any other input needs a group and a rule under the project's
            // bark factor rule shadow.
            if (Valids.isFirstCharNumeric(s)) {
                var val = Valids.parseValidFloat(s, 0f, 1f, "BarkFactor", errors);            //name kept around for error messages 
                if (val == null)
                    return null;

                return (val, null, null);
            }

            var grp = folder.GroupSpeciesBarkFactors.Where(x => x.Abbrev == s).FirstOrDefault();
            if (grp == null) {
                errors?.Add($"Did not find BarkFactor rule for {s}", ErrorCategory.IncorrectTables, null);
                return null;
            }

            var rule_sid = project.ShadowSetForRule.RulesBarkFactorShadowId;
            var rule = grp.RulesBarkFactors.Where(x => x.SpcsAbrv == s && x.ShadowId == rule_sid).FirstOrDefault();

            if (rule == null) {
                errors?.Add($"Did not find BarkFactor rule for {s}", ErrorCategory.IncorrectTables, null);
                return null;
            }

            return (null, grp.Id, rule.Id);
        }

        //
        //----------------------------------
        //
        public int? GetYieldTableId(CompanyFolder folder, string s, Errors errors = null, string columnname = null) {
            // The yield table is found by exact name among the folder's shadows, and its shadow id
            // is returned.
            var yld = folder.Shadows.Where(x => x.Name == s).FirstOrDefault();
            if (yld == null) {
                errors?.Add($"Did not find Yield rule: {s}", ErrorCategory.IncorrectInput, columnname);
                return null;
            }

            return yld.Id;
        }
        //
        //----------------------------------
        //
        public int? GetBoardFootRule(DataProjectMain project, string s, Errors errors = null, string columnname = null) {
            // Board foot rules are matched on Name within the project's board foot shadow; cubic
            // foot rules below are matched on RuleName instead.
            var rul = project.ShadowSetForRule.ShadowBdFt.RulesBoardFeet.Where(x => x.Name == s).FirstOrDefault();
            if (rul == null) {
                errors?.Add($"Did not find Board Foot rule for {s}", ErrorCategory.IncorrectInput, columnname);
                return null;
            }

            return rul.Id;
        }

        //
        //----------------------------------
        //
        public int? GetCubicFootRule(DataProjectMain project, string s, Errors errors = null, string columnname = null) {
            // Cubic foot rules are matched on RuleName within the project's cubic foot shadow; a
            // miss adds an error and gives null.
            var rul = project.ShadowSetForRule.ShadowCuFt.RulesCubicFeet.Where(x => x.RuleName == s).FirstOrDefault();
            if (rul == null) {
                errors?.Add($"Did not find Cubic Foot rule for {s}", ErrorCategory.IncorrectInput, columnname);
                return null;
            }

            return rul.Id;
        }

        //
        //----------------------------------
    }
}
