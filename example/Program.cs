// The start: it does the game's part. It creates the mod as the game does, loads a save whose names
// broke, shows the mod's settings window, then prints every faction's and pawn's name.
using System;
using System.Linq;
using ErrNameFixer;
using RimWorld;
using UnityEngine;
using Verse;

ErrNameFixerMod mod = new(new ModContentPack());
Console.WriteLine(mod.SettingsCategory());
// Given "menu", the window is first drawn from the main menu, with no game loaded.
if (args.Length > 0)
{
    mod.DoSettingsWindowContents(new Rect());
}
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

mod.DoSettingsWindowContents(new Rect());
Console.WriteLine("Factions: " + string.Join(", ", Find.FactionManager.AllFactions.Select(f => f.Name)));
var pawns = Find.Maps.SelectMany(m => m.mapPawns.AllPawns).Union(Find.WorldPawns.AllPawnsAlive);
Console.WriteLine("Pawns: " + string.Join(", ", pawns.Select(p => p.Name ?? "(no name)")));
