namespace DetectorThinClient
{
    public partial class User2SystemClass
    {
        private void getModelData(int modelListIndex, ref string strError)
        {
        }
    }
}
