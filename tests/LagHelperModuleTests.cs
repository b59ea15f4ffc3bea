/*
 * Checks that the module's hooks print three estimates (near pi, tau and 4*pi) while the hooked
 * original methods still run, and that unloading stops the printing but leaves the originals
 * working. Console output is redirected to a writer for the whole test.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Monocle;
using Xunit;

namespace LagHelper.Tests {
    public class LagHelperModuleTests {
        [Fact]
        public void HooksPrintEstimatesAndRunOriginalsUntilUnload() {
            var output = new StringWriter();
            Console.SetOut(output);
            var module = new LagHelperModule();
            var engine = new Engine();
            var button = new VirtualButton();

            module.Load();
            engine.Update(new GameTime());
            button.ConsumeBuffer();
            // Near pi, tau and 4*pi, well inside each window of digits.
            Assert.Matches(@"^Pi is about 3[.,]1\d*\s+Tau is about 6[.,][23]\d*\s+4\*Pi is about 12[.,][56]\d*\s+$", output.ToString());
            Assert.Equal(1, engine.Frames);
            Assert.False(button.Buffered);

            // Clears the captured text so the empty-output check after unloading sees only what is
            // written from here on.
            output.GetStringBuilder().Clear();
            module.Unload();
            // Sets the flag back to true so the final false assertion shows that ConsumeBuffer's
            // original still ran after unloading.
            button.Buffered = true;
            engine.Update(new GameTime());
            button.ConsumeBuffer();
            Assert.Empty(output.ToString());
            Assert.Equal(2, engine.Frames);
            Assert.False(button.Buffered);
        }
    }
}
