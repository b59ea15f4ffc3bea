// Stand-in for the game's mod loader, engine and On.Monocle hooks, from the module's calls
// alone; it is not the game.
using System;
using Microsoft.Xna.Framework;

namespace Celeste.Mod {
    public abstract class EverestModule {
        public abstract void Load();
        public abstract void Unload();
    }
}

namespace Monocle {
    public class Engine {
        public int Frames;

        /// <summary>
        /// Here Update is public and only counts a frame, routed through the hook event; Monocle's
        /// Engine.Update is a protected override that updates input and the scene.
        /// </summary>
        public void Update(GameTime gameTime) {
            On.Monocle.Engine.Run((self, time) => self.Frames++, this, gameTime);
        }
    }

    public class VirtualButton {
        public bool Buffered = true;

        public void ConsumeBuffer() {
            On.Monocle.VirtualButton.Run(self => self.Buffered = false, this);
        }
    }

    public static class Calc {
        public static float NextFloat(this Random random, float max) {
            return random.NextSingle() * max;
        }
    }
}

namespace On.Monocle {
    public static class Engine {
        public delegate void orig_Update(global::Monocle.Engine self, GameTime gameTime);
        public static event Action<orig_Update, global::Monocle.Engine, GameTime> Update;

        internal static void Run(orig_Update orig, global::Monocle.Engine self, GameTime gameTime) {
            (Update ?? ((orig, self, gameTime) => orig(self, gameTime)))(orig, self, gameTime);
        }
    }

    public static class VirtualButton {
        public delegate void orig_ConsumeBuffer(global::Monocle.VirtualButton self);
        public static event Action<orig_ConsumeBuffer, global::Monocle.VirtualButton> ConsumeBuffer;

        internal static void Run(orig_ConsumeBuffer orig, global::Monocle.VirtualButton self) {
            (ConsumeBuffer ?? ((orig, self) => orig(self)))(orig, self);
        }
    }
}
