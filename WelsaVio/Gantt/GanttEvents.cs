/*
 * Declares Gantt event signatures that pass one painted item, a Y pixel count, or command-click
 * arguments.
 */
using WelsaVio.Common.Palette;
using C1.Win.C1Command;

namespace WelsaVio.Gantt
{
    public delegate void SingleEventHandler(object sender, IPaintable ip);
    public delegate void ViewportHandler(object sender, int YPixels);
    public delegate void CommandHandler(object sender, CommandClickEventArgs commandClickEventArgs);
}
