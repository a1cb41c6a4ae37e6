// Stand-in for vvvv's plugin interfaces: only what the ExcelReader1 nodes use.
using System;

namespace VVVV.PluginInterfaces.V2
{
    public interface IPluginEvaluate
    {
        void Evaluate(int SpreadMax);
    }

    public interface ISpread<T>
    {
        T this[int index] { get; set; }
        int SliceCount { get; set; }
    }

    public class Spread<T> : ISpread<T>
    {
        private T[] slices;

        public Spread(params T[] slices) => this.slices = slices;

        public T this[int index]
        {
            get => slices[index % slices.Length];
            set => slices[index % slices.Length] = value;
        }

        public int SliceCount
        {
            get => slices.Length;
            set => Array.Resize(ref slices, value);
        }
    }

    public enum StringType { Filename }

    public class PluginInfoAttribute : Attribute
    {
        public string Name, Category, Help, Tags;
    }

    public class InputAttribute : Attribute
    {
        public InputAttribute(string name) { Name = name; }
        public string Name;
        public bool IsSingle;
        public StringType StringType;
        public double DefaultValue;
    }

    public class OutputAttribute : Attribute
    {
        public OutputAttribute(string name) { Name = name; }
        public string Name;
    }
}

namespace VVVV.Core.Logging
{
    /// <summary>
    /// Declares no members here, whereas vvvv's ILogger has Log methods for writing messages.
    /// </summary>
    public interface ILogger { }
}
