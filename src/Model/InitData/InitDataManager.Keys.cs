using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.InitData
{
    partial class InitDataManager
    {
        /// <summary>
        /// Fills a new key with the defaults of its type. A negative sequence number puts the key
        /// on the next free place of its CAN node.
        /// </summary>
        public void InitKey(Key key, int sequenceNumber)
        {
            new InitKey().Init(key);
            if (sequenceNumber >= 0)
            {
                key.SequenceNumber = sequenceNumber;
            }
            else if (key.CanNode != null)
            {
                key.SequenceNumber = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl().GetNextAvailableSequenceNumber(key.ModuleNr, key.CanNode, MuxKey.GetValidKeyTypeEnums(), sequenceNumber);
            }
        }
    }
}
