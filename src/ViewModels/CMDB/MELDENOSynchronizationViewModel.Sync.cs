namespace EvteRex.ViewModels.CMDB
{
    using System;
    using System.Data.OleDb;

    /// <summary>
    /// MELDENO ViewModel: applying the source rows to configuration items
    /// </summary>
    public partial class MELDENOSynchronizationViewModel
    {
        private void SyncObjects<T>(string select, Func<OleDbDataReader, T> load, int ciTypeId) where T : BaseClass
        {
            throw new NotImplementedException();
        }
    }
}
