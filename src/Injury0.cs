using GTA;
using GTA.Native;
using System;

namespace paramedic_heals_player
{
    public class Injury0 : Script
    {
        public Injury0()
        {
            Tick += OnTick;
        }

        /// <summary>
        /// Runs every frame, so tasks are reissued and healing adds 1 health per frame while a
        /// paramedic stays close.
        /// </summary>
        public void OnTick(object sender, EventArgs e)
        {
            int player_health = Game.Player.Character.Health; // Get player health

            const PedHash paramedic_hash = PedHash.Paramedic01SMM; // Set paramedic ped id

            // Healing stops at 100 because the next frame takes the release branch once health
            // reaches it.
            if (player_health < 100) // Check if player is below 100% health
            {
                foreach (Ped ped in World.GetNearbyPeds(Game.Player.Character, 30)) // Loop through all peds within range
                {
                    if (ped.Model == paramedic_hash && ped.IsAlive) // Check if the ped is a Paramedic and still alive
                    {
                        Function.Call(unchecked((Hash)0xD3DBCE61A490BE02));
                        // Target is the player's position this frame, so reissuing it each frame
                        // lets the paramedic follow a moving player.
                        ped.Task.GoTo(Game.Player.Character.Position, true); // Send the paramedic to the player
                        ped.AlwaysKeepTask = true;

                        // Watch the player, when they're in range give health as needed
                        if (World.GetDistance(Game.Player.Character.Position, ped.Position) < 1) // Check if paramedic is close enough
                        {
                            Game.Player.Character.Health += 1; // Adjust player health
                        }
                    }
                }
            }
            else // reset paramedic's tasks to stop as mission complete
            {
                // The wide radius releases paramedics that walked out of the 30-unit healing
                // range.
                foreach (Ped ped in World.GetNearbyPeds(Game.Player.Character, 50000)) // Loop through all peds within range
                {
                    if (ped.Model == paramedic_hash) // Check if the ped is a Paramedic
                    {
                        if (player_health > 99)
                        {
                            ped.AlwaysKeepTask = false; // Allow Paramedic to calm down
                        }
                    }
                }
            }
        }
    }
}
