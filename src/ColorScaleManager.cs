/*
 * Keeps the Program and ChartsViewer given to its constructor; the class does nothing else with
 * them.
 */
namespace DetectorThinClient
{
    public class ColorScaleManager
    {
        private Program owner;
        private ChartsViewer viewer;

        public ColorScaleManager(Program obj, ChartsViewer chartsViewer)
        {
            owner = obj;
            viewer = chartsViewer;
        }
    }
}
