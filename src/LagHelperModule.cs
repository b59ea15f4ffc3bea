/*
 * Adds CPU work to every game update and every input buffer consumption. Each hook runs a
 * random-sampling estimate of pi, prints it to the console, then calls the original method; Load
 * attaches both handlers and Unload detaches them.
 */
using Monocle;
using System;
using Celeste;
using Celeste.Mod;
using Microsoft.Xna.Framework;

namespace LagHelper {
    public class LagHelperModule : EverestModule {

        Random rand = new Random();

        public override void Load() {
            On.Monocle.Engine.Update += Engine_Update;
            On.Monocle.VirtualButton.ConsumeBuffer += VirtualButton_ConsumeBuffer;
        }

        private void VirtualButton_ConsumeBuffer(On.Monocle.VirtualButton.orig_ConsumeBuffer orig, VirtualButton self) {
            // With 3,000,000 samples, each buffer consumption costs far more than a frame update.
            float pie = 4f * calculatePi(3000000);
                
            Console.WriteLine("4*Pi is about " + pie.ToString());
            orig(self);
        }

        private void Engine_Update(On.Monocle.Engine.orig_Update orig, Engine self, GameTime gameTime) {
            float pie = calculatePi(130000);
            // This is a second, separate sampling run, so each update runs two 130,000-sample
            // loops.
            float taur = 2f * calculatePi(130000);

            Console.WriteLine("Pi is about " + pie.ToString());
            Console.WriteLine("Tau is about " + taur.ToString());

            orig(self, gameTime);
        }

        public override void Unload() {
            On.Monocle.Engine.Update -= Engine_Update;
            On.Monocle.VirtualButton.ConsumeBuffer -= VirtualButton_ConsumeBuffer;
        }

        public float calculatePi(int accuracy) {
            int circlePoints = 0;
            Vector2 newPoint;

            for (int i = 0; i < accuracy; i++) {
                // Points are uniform over the square from -1 to 1 on each axis.
                newPoint = new Vector2(rand.NextFloat(2f) - 1f, rand.NextFloat(2f) - 1f);

                if (newPoint.Length() <= 1f) {
                    circlePoints++;
                }

                if (newPoint.Length() <= 0.0005) {
                    // Raising accuracy also raises the loop bound, because the loop condition
                    // rereads it on each pass.
                    accuracy = (int)(accuracy * 3d);
                }
            }

            // The fraction of points inside the unit circle times four estimates pi; for example,
            // 785 hits out of 1000 gives 3.14.
            return (float)(4L * circlePoints) / accuracy;
        }
    }
}
