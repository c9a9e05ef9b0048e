/*
 * Species-table editor built on the generic FormsBase that pairs each FormsSpeciesRecord row with
 * a ClassesTreeSpecy entity held in _dbforms. Rows are listed per shadow id, and new or duplicated
 * rows get a fresh entity tagged with that shadow id and added to the Species set. Removing a row
 * drops its entity, with a message box if that throws. Save first makes sure every non-empty
 * abbreviation on the bound rows has a StaticsSpecy master entry, creating any that are missing,
 * then defers to the base Save.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BllCompute;
using Common;
using DTOs;
using Db_Two2;


namespace IxteTro
{
   public class SpeciesFormsBase : FormsBase<FormsSpeciesRecord, ClassesTreeSpecy>
   {
      // --------------------- OVERIDES --------------------------------

      public override string FORM_TYPE { get { return "Species Table"; } }
      public override bool CanEditActive { get { return false; } }


      // --------------------- c'tor ----------------------------------

      public SpeciesFormsBase() : base() { }
      public SpeciesFormsBase(ComputeProject   project, ComputeStand stand, Flags ProjectFlags)
       : base(project, stand, ProjectFlags) { }


      /// <summary>
      /// Materializes the shadow's species records into a list so the caller gets a fixed snapshot
      /// rather than a deferred query.
      /// </summary>
      public override System.Collections.Generic.IList<FormsSpeciesRecord> shadowgetFiltered(int ShadowId)
      { return _dbforms.DataProjects .ShadowGetSpeciesFormRecords(ShadowId).ToList(); }

      /// <summary>
      /// Only the entity link is set up here; the record's display codes are left as the caller
      /// made them.
      /// </summary>
      public override void additem(FormsSpeciesRecord item, int ShadowId)
      { var species = new ClassesTreeSpecy() { ShadowId = ShadowId }; _dbforms.Species.Add(species); item.species = species; }

      public override void removeitem(FormsSpeciesRecord item)
      {
         // Rows with no entity attached are ignored silently.
         if (item == null || item.species == null) return;
         // Any exception from Remove is reported as the species being in use and is not rethrown,
         // so the row keeps its entity.
         try
         { _dbforms.Species.Remove(item.species); }
         catch (Exception)
         { MessageBox.Show($"Cannot remove species {item.species.SpcsAbrv}. Species is in use.", @"Error", MessageBoxButtons.OK); }
      }

      /// <summary>
      /// Builds a new entity for the target shadow rather than reusing the old one, so both rows
      /// exist side by side. Its Id is not copied, and only StaticsSpeciesId is carried, not the
      /// StaticsSpecy navigation. The method always returns true.
      /// </summary>
      public override bool? duplicateitem(FormsSpeciesRecord old, FormsSpeciesRecord noo, int ShadowId)
      {
         noo.ASubODisplayCode = old.ASubODisplayCode;
         noo.BarkFactorDisplayCode = old.BarkFactorDisplayCode;
         noo.BoardFootDisplayCode = old.BoardFootDisplayCode;
         noo.CubicFootDisplayCode = old.CubicFootDisplayCode;
         noo.FormFactorDisplayCode = old.FormFactorDisplayCode;
         noo.YieldDisplayCode = old.YieldDisplayCode;
         noo.species = new ClassesTreeSpecy() { ShadowId = ShadowId };
         noo.species.SpcsAbrv = old.species.SpcsAbrv;
         noo.species.StaticsSpeciesId = old.species.StaticsSpeciesId;
         noo.species.GroupSpeciesASubOId = old.species.GroupSpeciesASubOId;
         noo.species.RulesASubOId = old.species.RulesASubOId;
         noo.species.ASubOHardCode = old.species.ASubOHardCode;
         noo.species.GroupSpeciesFormFactorId = old.species.GroupSpeciesFormFactorId;
         noo.species.RulesFormFactorId = old.species.RulesFormFactorId;
         noo.species.FormFactorHardCode = old.species.FormFactorHardCode;
         noo.species.GroupSpeciesBarkFactorId = old.species.GroupSpeciesBarkFactorId;
         noo.species.RulesBarkFactorId = old.species.RulesBarkFactorId;
         noo.species.BarkFactorHardCode = old.species.BarkFactorHardCode;
         noo.species.GroupSpeciesYieldId = old.species.GroupSpeciesYieldId;
         noo.species.RulesYieldShadowId = old.species.RulesYieldShadowId;
         noo.species.RulesBoardFootId = old.species.RulesBoardFootId;
         noo.species.RulesCubicFootId = old.species.RulesCubicFootId;
         noo.species.WoodtypeCode = old.species.WoodtypeCode;
         noo.species.ComponentCode = old.species.ComponentCode;
         noo.species.InputCode = old.species.InputCode;
         noo.species.Abbreviation = old.species.Abbreviation;
         noo.species.Description = old.species.Description;
         noo.species.CommonName = old.species.CommonName;
         noo.species.ScientificName = old.species.ScientificName;
         noo.species.MinDia = old.species.MinDia;
         noo.species.MinLen = old.species.MinLen;
         noo.species.MaxDia = old.species.MaxDia;
         noo.species.MaxLen = old.species.MaxLen;
         noo.species.MaxHeight = old.species.MaxHeight;
         noo.species.MaxTreeDBH = old.species.MaxTreeDBH;
         noo.species.Trim = old.species.Trim;
         noo.species.LbsPerCcf = old.species.LbsPerCcf;
         noo.species.BioMass = old.species.BioMass;
         noo.species.PercentCarbon = old.species.PercentCarbon;
         noo.species.PercentDryWeight = old.species.PercentDryWeight;
         noo.species.ZZv2d1_LandadexSpcsAbrv = old.species.ZZv2d1_LandadexSpcsAbrv;
         _dbforms.Species.Add(noo.species);
         return true;
      }

      public override bool Save()
      {
         // With no pending changes, the master-list pass is skipped and control goes straight to
         // the base Save.
         if (AnyChanges)
         {
            // if any species we ADD to species in batch mode do not exist in statics then add them.

            var records       = _binding.DataSource as System.Collections.Generic.List<FormsSpeciesRecord>;
            // The master list is read once before the loop and grows with each entry added, so
            // rows sharing a new abbreviation add a single master entry in one save.
            var staticsSpecie = _dbforms .StaticSpecies.ReadAll().ToList();
            foreach( var record in records)
            {
               var cc = record.species;
               // The abbreviation match is exact and case-sensitive, and null or empty
               // abbreviations never create master entries. For example, two rows both "DF" with
               // no "DF" in the master list: the first row creates and adds the entry, and the
               // second row reaches the branch below.
               if (!string.IsNullOrEmpty(cc.SpcsAbrv) && !staticsSpecie.Any(x => x.SpcsAbrv == cc.SpcsAbrv))
               {
                  var s    = new StaticsSpecy();
                  s.SpcsAbrv = cc.SpcsAbrv;
                  _dbforms.StaticSpecies.Add(s);
                  staticsSpecie.Add(s);
                  // Linking through the navigation property lets the new master entry and this
                  // species be persisted together.
                  cc.StaticsSpecy = s;
               }
               // A later row sharing an abbreviation added in this save links to that same entry.
               else if (staticsSpecie.FirstOrDefault(x => x.Id == 0 && x.SpcsAbrv == cc.SpcsAbrv) is StaticsSpecy added)
                  cc.StaticsSpecy = added;
            }
         }  // anychanges 

         // Persisting is left to the base class, which also covers the species added or removed
         // above.
         return base.Save();
      }
   }
}
