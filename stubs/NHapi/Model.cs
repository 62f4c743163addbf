/*
 * Stand-in for the NHapi library's model base (NHapi.Base.Model), which the package registry here
 * does not serve. Written from this project's calls only. A message is a list of named segments,
 * and each segment is one generic tree of values: segment, field, repetition, component and
 * subcomponent. The typed segments and data types only map their member names to positions in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NHapi.Base.Model
{
    /// <summary>
    /// One node of the value tree. A node with parts reads and writes its value through its first
    /// part, so a primitive reads the same whether or not the text held deeper separators. An
    /// unset value reads as null.
    /// </summary>
    public class Node
    {
        private readonly List<Node> _parts = new List<Node>();
        private string _value;

        public string Value
        {
            get { return _parts.Count > 0 ? _parts[0].Value : _value; }
            set
            {
                if (_parts.Count > 0)
                {
                    _parts[0].Value = value;
                }
                else
                {
                    _value = value;
                }
            }
        }

        internal int Count => _parts.Count;

        /// <summary>
        /// Returns part i (0-based), creating it and those before it when missing; a value held
        /// so far moves into the first part.
        /// </summary>
        internal Node Part(int i)
        {
            if (_parts.Count == 0 && _value != null)
            {
                _parts.Add(new Node { _value = _value });
                _value = null;
            }
            while (_parts.Count <= i)
            {
                _parts.Add(new Node());
            }
            return _parts[i];
        }
    }

    /// <summary>
    /// Base of the typed segments and data types: a view of one node whose members are 1-based
    /// HL7 positions.
    /// </summary>
    public abstract class Composite
    {
        private readonly Node _node;

        protected Composite(Node node)
        {
            _node = node;
        }

        /// <summary>Component or subcomponent at a position of a data type.</summary>
        protected Node Part(int position) => _node.Part(position - 1);

        /// <summary>Repetition of a segment field.</summary>
        protected Node Field(int position, int repetition = 0) => _node.Part(position - 1).Part(repetition);

        /// <summary>All repetitions a segment field holds, each seen as T.</summary>
        protected T[] Repetitions<T>(int position, Func<Node, T> view)
        {
            Node field = _node.Part(position - 1);
            return Enumerable.Range(0, field.Count).Select(i => view(field.Part(i))).ToArray();
        }
    }

    /// <summary>
    /// A message: its segments in the order they were read or created. A message type names its
    /// structure's segment order, which encoding follows.
    /// </summary>
    public class HL7Message
    {
        private readonly List<(string Name, Node Fields)> _segments = new List<(string Name, Node Fields)>();

        protected virtual string[] StructureOrder => Array.Empty<string>();

        /// <summary>The index-th segment with this name, created (with those before it) if missing.</summary>
        internal Node Segment(string name, int index)
        {
            while (Count(name) <= index)
            {
                _segments.Add((name, new Node()));
            }
            return _segments.Where(s => s.Name == name).ElementAt(index).Fields;
        }

        internal int Count(string name) => _segments.Count(s => s.Name == name);

        internal void Add(string name, Node fields) => _segments.Add((name, fields));

        internal IEnumerable<(string Name, Node Fields)> InStructureOrder() =>
            _segments.OrderBy(s => Array.IndexOf(StructureOrder, s.Name));
    }
}
