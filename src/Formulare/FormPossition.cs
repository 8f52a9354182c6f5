/*
 * Stores a form's saved size, position and window state as plain integers so they can be kept in
 * the configuration's FormPossitions list. SetFormPos copies the stored bounds back onto a live
 * form. It always leaves the form in the normal window state, so the stored WindowState value is
 * not applied there.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public class FormPossition
    {
        /// <summary>
        /// The third argument is stored as Width, and the window state enum is kept as its integer
        /// value.
        /// </summary>
        public FormPossition(int id, int height, int weight, int top, int left, FormWindowState windowState)
        {
            this.Id = id;
            this.Height = height;
            this.Width = weight;
            this.Top = top;
            this.Left = left;
            this.WindowState = (int)windowState;
        }

        public int Id { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }
        public int WindowState { get; set; }

        public override string ToString()
        {
            return $"({Id}, {Height}, {Width }, {Top}, {Left}, {WindowState})";
        }

        /// <summary>
        /// The window state is set to Normal after the bounds are assigned.
        /// </summary>
        internal void SetFormPos(Form form)
        {
            form.Height = this.Height;
            form.Width = this.Width;
            form.Top = this.Top;
            form.Left = this.Left;
            form.WindowState = FormWindowState.Normal;
        }
    }
}
