// Plays the script host: the player's health and each paramedic's x come from the arguments
using GTA;
using System;
using System.Linq;
using System.Numerics;

Game.Player.Character.Health = int.Parse(args[0]);
World.Peds = args.Skip(1).Select(x => new Ped { Model = PedHash.Paramedic01SMM, Health = 100, Position = new Vector3(float.Parse(x), 0, 0) }).ToList();
Script script = new paramedic_heals_player.Injury0();
for (int frame = 1; frame <= 200; frame++)
{
    bool release = Game.Player.Character.Health >= 100; // The script lets go this frame
    script.RaiseTick();
    Console.WriteLine($"frame {frame}: health {Game.Player.Character.Health}" + string.Concat(World.Peds.Select(ped => $", x {ped.Position.X} {(ped.AlwaysKeepTask ? "kept" : "free")}")));
    if (release) break;
}
