/*
 * Loads the module, runs two engine updates and a buffer consume, unloads, repeats one of each,
 * then prints the frame count and buffer flag.
 */
#:project src/LagHelper.csproj
using LagHelper;
using Microsoft.Xna.Framework;
using Monocle;

var module = new LagHelperModule();
var engine = new Engine();
var button = new VirtualButton();
module.Load();
engine.Update(new GameTime());
engine.Update(new GameTime());
button.ConsumeBuffer();
module.Unload();
engine.Update(new GameTime());
button.ConsumeBuffer();
Console.WriteLine("Frames: " + engine.Frames + ", buffer held: " + button.Buffered);
