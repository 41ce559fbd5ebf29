/*
 * Adds a RimWorld mod settings page with one button that renames factions and pawns whose names
 * contain "ERR". The settings class stores no values, and the constructor only fetches it. The
 * button calls RunTheFix, which gathers matching factions and then pawns from every map plus
 * living world pawns, regenerates each name, and reports the counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RimWorld;
using UnityEngine;
using Verse;

namespace ErrNameFixer
{
    public class ErrNameFixerSettings : ModSettings
    {
        public override void ExposeData()
        {
            base.ExposeData();
        }
    }

    public class ErrNameFixerMod : Mod
    {
        private ErrNameFixerSettings settings;

        public ErrNameFixerMod(ModContentPack content) : base(content)
        {
            this.settings = GetSettings<ErrNameFixerSettings>();
        }

        public override void DoSettingsWindowContents(Rect inRect)
        {
            Listing_Standard listingStandard = new Listing_Standard();
            listingStandard.Begin(inRect);
            listingStandard.Label("This tool will find all factions and pawns with 'ERR' in their name and regenerate a new, correct name. This only needs to be run once on a broken save file.");
            listingStandard.Gap();
            if (listingStandard.ButtonText("Regenerate all ERR names"))
            {
                RunTheFix();
            }
            listingStandard.End();
            base.DoSettingsWindowContents(inRect);
        }

        public override string SettingsCategory()
        {
            return "ERR Name Fixer";
        }

        private void RunTheFix()
        {
            // With no game loaded (the window opened from the main menu) there is nothing to fix.
            if (Find.FactionManager == null)
            {
                return;
            }
            int factionCount = 0;
            int pawnCount = 0;

            // ToList fixes the set of matches before any faction is renamed.
            var affectedFactions = Find.FactionManager.AllFactionsListForReading.Where(f => f?.Name != null && f.Name.Contains("ERR")).ToList();

            foreach (Faction faction in affectedFactions)
            {
                RulePackDef rulePackDef = faction.def.factionNameMaker;
                // Factions whose def has no name maker keep their name and are not counted.
                if (rulePackDef != null)
                {
                    // The validator checks against current faction names, so names given earlier
                    // in this loop are also avoided.
                    faction.Name = NameGenerator.GenerateName(rulePackDef, name => !Find.FactionManager.AllFactions.Any(f => f.Name == name), false, null, null, null);
                    factionCount++;
                }
            }

            List<Pawn> affectedPawns = new List<Pawn>();
            foreach(Map map in Find.Maps)
            {
                affectedPawns.AddRange(map.mapPawns.AllPawns.Where(p => p?.Name != null && p.Name.ToString().Contains("ERR")));
            }
            
            foreach(Pawn pawn in Find.WorldPawns.AllPawnsAlive)
            {
                // The Contains check keeps a pawn found on a map from being added twice if it is
                // also a world pawn.
                if(pawn?.Name != null && pawn.Name.ToString().Contains("ERR") && !affectedPawns.Contains(pawn))
                {
                    affectedPawns.Add(pawn);
                }
            }

            foreach(Pawn pawn in affectedPawns)
            {
                // Every collected pawn is renamed and counted, so pawnCount equals the number of
                // distinct matches.
                pawn.Name = PawnBioAndNameGenerator.GeneratePawnName(pawn);
                pawnCount++;
            }

            Messages.Message($"ERR Name Fixer: Renamed {factionCount} factions and {pawnCount} pawns.", MessageTypeDefOf.PositiveEvent, true);
        }
    }
}
