// A stand-in for the host program: list items with string labels and a command.
using System;
using System.Collections.Generic;

namespace MediaPortal.UI.Presentation.DataObjects
{
    public class ListItem
    {
        private readonly Dictionary<string, string> _labels = new Dictionary<string, string>();
        private readonly Action _command;

        public ListItem(string name, Action command)
        {
            SetLabel("Name", name);
            _command = command;
        }

        public string Label(string name, string defaultValue)
        {
            return _labels.TryGetValue(name, out string value) ? value : defaultValue;
        }

        public void SetLabel(string name, string value) { _labels[name] = value; }

        public void Execute() { _command(); }
    }

    public class ItemsList : List<ListItem> { }
}
