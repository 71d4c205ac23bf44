/*
 * Declares a resource-grid event signature that passes only the sender.
 */
namespace WelsaVio.Grid.Resource
{
    public delegate void SingleEventHandler(object sender);
}
