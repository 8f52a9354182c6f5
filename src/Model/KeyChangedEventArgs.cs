using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model
{
    /// <summary>
    /// A change of a key on the layout page: Quelle is the key concerned, Ziel the key at the
    /// target place (drag and drop); Action says what happened (SWAP, SHRINK_OR_EXPANT, MOVE,
    /// INSERT, UPDATE, DELETE).
    /// </summary>
    public class KeyChangedEventArgs : EventArgs
    {
        public const string ActionSwap = "SWAP";
        public const string ActionShrinkOrExpant = "SHRINK_OR_EXPANT";
        public const string ActionMove = "MOVE";
        public const string ActionInsert = "INSERT";
        public const string ActionUpdate = "UPDATE";
        public const string ActionDelete = "DELETE";

        public string Message { get; set; }
        public Key Quelle { get; }
        public Key Ziel { get; }
        public string Action { get; }

        public KeyChangedEventArgs(string message, Key quelle, Key ziel, string action)
        {
            Message = message;
            Quelle = quelle;
            Ziel = ziel;
            Action = action;
        }

        public bool SwapKey => Action == ActionSwap;
        public bool ShrinkOrExpant => Action == ActionShrinkOrExpant;
        public bool MoveKey => Action == ActionMove;
        public bool InsertKey => Action == ActionInsert;
        public bool UpdateKey => Action == ActionUpdate;
        public bool DeleteKey => Action == ActionDelete;
    }
}
