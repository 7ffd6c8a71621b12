/*
 * Carries a selected index and an optional text, empty by default, both fixed by the constructor
 * and read-only afterwards.
 */
using System;

namespace dalmetia
{
    public class SelectedIndexEventArgs
    {
        private int currTarget;
        public int Index
        {
            get { return this.currTarget; }
        }
        private string text;
        public string Text
        {
            get { return this.text; }
        }
        public SelectedIndexEventArgs(int index, string text = "")
        {
            this.currTarget = index;
            this.text = text;
        }
    }
}
