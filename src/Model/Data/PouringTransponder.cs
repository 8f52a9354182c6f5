using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class PouringTransponder
    {
        public string Id { get; set; }

        public PouringTransponder(string id)
        {
            Id = id;
        }
    }
}
