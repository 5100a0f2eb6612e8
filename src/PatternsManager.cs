namespace DetectorThinClient
{
    public class PatternsManager
    {
        private Program owner;

        public PatternsManager(Program obj)
        {
            owner = obj;
        }
    }
}
