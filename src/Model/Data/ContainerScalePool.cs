using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class ContainerScalePool : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string Name { get; set; }

        public ContainerScalePool(short moduleNr, int id)
        {
            ModuleNr = moduleNr;
            Id = id;
            Name = "";
        }

        public string DisplayMember
        {
            get { return Name; }
        }

        public void Update(ContainerScalePool containerScalePool)
        {
            Name = containerScalePool.Name;
        }

        public static ContainerScalePool Clone(ContainerScalePool containerScalePool)
        {
            if (containerScalePool == null)
            {
                return null;
            }
            ContainerScalePool clone = new ContainerScalePool(containerScalePool.ModuleNr, containerScalePool.Id);
            clone.Update(containerScalePool);
            clone.DeleteMeFlag = containerScalePool.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            ContainerScalePool other = obj as ContainerScalePool;
            return other != null && ModuleNr == other.ModuleNr && Id == other.Id && Name == other.Name;
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetButtonInfo()
        {
            return Name;
        }
    }
}
