// The start: it does the game's part. It loads a save whose names broke, creates the mod as the game
// does, shows its settings window, then prints every faction's and pawn's name.
using System;
using System.Linq;
using ErrNameFixer;
using RimWorld;
using UnityEngine;
using Verse;

// The name maker's first name is taken, so the validator has to pass over it.
FactionDef def = new() { factionNameMaker = new() { names = { "Iron Pact", "Red Dawn", "Salt League" } } };
Find.FactionManager = new()
{
    AllFactionsListForReading =
    {
        new() { Name = "Iron Pact", def = def },
        new() { Name = "ERR North", def = def },
        new() { Name = "ERR South", def = def },
        new() { Name = "ERR Outcasts", def = new() },
    },
};
// The colonist stands on the map and among the world pawns.
Pawn colonist = new() { Name = "ERR Colonist" };
Find.Maps = [new() { mapPawns = { AllPawns = { colonist, new() { Name = "Errol Finch" }, new() } } }];
Find.WorldPawns = new() { AllPawnsAlive = { colonist, new() { Name = "ERR Wanderer" } } };
PawnBioAndNameGenerator.Names = new(["Mara Vell", "Tobin Ash"]);

ErrNameFixerMod mod = new(new ModContentPack());
Console.WriteLine(mod.SettingsCategory());
mod.DoSettingsWindowContents(new Rect());
Console.WriteLine("Factions: " + string.Join(", ", Find.FactionManager.AllFactions.Select(f => f.Name)));
var pawns = Find.Maps.SelectMany(m => m.mapPawns.AllPawns).Union(Find.WorldPawns.AllPawnsAlive);
Console.WriteLine("Pawns: " + string.Join(", ", pawns.Select(p => p.Name ?? "(no name)")));
