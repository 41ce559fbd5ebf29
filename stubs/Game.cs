// A plain stand-in for the game, which can't be had here: only the members that the mod calls, each
// doing the plainest thing that lets the mod run. The game's part (example/) sets the loaded world.
using System;
using System.Collections.Generic;
using RimWorld;
using UnityEngine;
using Verse;

namespace UnityEngine
{
    public struct Rect { }
}

namespace Verse
{
    public class ModContentPack { }

    public class ModSettings
    {
        public virtual void ExposeData() { }
    }

    public class Mod
    {
        public Mod(ModContentPack content) { }

        /// <summary>
        /// Each call builds a fresh T with default fields, unlike RimWorld, which keeps one
        /// instance per mod and fills it from the saved settings, so a change made through one
        /// returned object is not seen through the next.
        /// </summary>
        public T GetSettings<T>() where T : ModSettings, new() => new T();

        public virtual void DoSettingsWindowContents(Rect inRect) { }

        public virtual string SettingsCategory() => null;
    }

    public class Listing_Standard
    {
        public void Begin(Rect rect) { }

        public void End() { }

        public void Label(string text) => Console.WriteLine(text);

        public void Gap() => Console.WriteLine();

        public bool ButtonText(string label)
        {
            Console.WriteLine("[" + label + "] (y to click)");
            return Console.ReadLine() == "y";
        }
    }

    public static class Find
    {
        public static FactionManager FactionManager;
        public static List<Map> Maps;
        public static WorldPawns WorldPawns;
    }

    public class Map
    {
        public MapPawns mapPawns = new MapPawns();
    }

    public class MapPawns
    {
        public List<Pawn> AllPawns = new List<Pawn>();
    }

    public class Pawn
    {
        public string Name;
    }

    public class RulePackDef
    {
        public List<string> names = new List<string>();
    }

    public static class NameGenerator
    {
        public static string GenerateName(RulePackDef pack, Predicate<string> validator, params object[] unused) => pack.names.Find(validator);
    }

    public class MessageTypeDef { }

    public static class Messages
    {
        public static void Message(string text, MessageTypeDef type, bool historical) => Console.WriteLine(text);
    }
}

namespace RimWorld
{
    public class FactionManager
    {
        public List<Faction> AllFactionsListForReading = new List<Faction>();

        public IEnumerable<Faction> AllFactions => this.AllFactionsListForReading;
    }

    public class Faction
    {
        public string Name;
        public FactionDef def;
    }

    public class FactionDef
    {
        public RulePackDef factionNameMaker;
    }

    public class WorldPawns
    {
        public List<Pawn> AllPawnsAlive = new List<Pawn>();
    }

    public static class PawnBioAndNameGenerator
    {
        public static Queue<string> Names = new Queue<string>();

        public static string GeneratePawnName(Pawn pawn) => Names.Dequeue();
    }

    public static class MessageTypeDefOf
    {
        public static MessageTypeDef PositiveEvent = new MessageTypeDef();
    }
}
