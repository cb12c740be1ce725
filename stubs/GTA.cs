// Stand-in for the game's ScriptHookVDotNet API: the members the script and the example call
// and no game behind them
using System;
using System.Collections.Generic;
using System.Numerics;

namespace GTA
{
    public enum PedHash { Paramedic01SMM = 1 }

    public class Script
    {
        public event EventHandler Tick;
        public void RaiseTick() => Tick?.Invoke(this, EventArgs.Empty); // The game raises it once a frame
    }

    public class Ped
    {
        public int Health;
        public Vector3 Position;
        public PedHash Model;
        public bool AlwaysKeepTask;
        public bool IsAlive => Health > 0;
        public PedTasks Task => new() { ped = this };
    }

    public class PedTasks
    {
        internal Ped ped;

        // One frame's share of the walk: at most one unit toward the position
        public void GoTo(Vector3 position, bool ignore_paths)
        {
            Vector3 step = position - ped.Position;
            ped.Position += step.Length() > 1 ? Vector3.Normalize(step) : step;
        }
    }

    public static class Game
    {
        public static class Player
        {
            public static Ped Character = new Ped();
        }
    }

    public static class World
    {
        public static List<Ped> Peds = new();
        public static Ped[] GetNearbyPeds(Ped ped, float radius) => Peds.FindAll(p => GetDistance(p.Position, ped.Position) <= radius).ToArray();
        public static float GetDistance(Vector3 a, Vector3 b) => Vector3.Distance(a, b);
    }
}

namespace GTA.Native
{
    public enum Hash : ulong { }

    public static class Function
    {
        public static void Call(Hash hash) { } // The game's natives are not here
    }
}
