/*
 * Stand-in for the NHapi library's pipe parser (NHapi.Base.Parser), which the package registry
 * here does not serve. Written from this project's calls only: it reads ER7 (pipe-delimited) text
 * into the value tree and writes it back. Escape sequences pass through unchanged both ways.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHapi.Base.Model;
using NHapi.Model.V24.Message;
using NHapi.Model.V24.Segment;

namespace NHapi.Base.Parser
{
    /// <summary>
    /// The field separator and the component, repetition, escape and subcomponent characters, in
    /// MSH-2 order. Null encoding characters mean the default ^~\&amp;.
    /// </summary>
    public class EncodingCharacters
    {
        public EncodingCharacters(char fieldSeparator, string encodingCharacters)
        {
            string chars = encodingCharacters ?? @"^~\&";
            // Indexed by tree level: fields, repetitions, components, subcomponents.
            Separators = new[] { fieldSeparator, chars[1], chars[0], chars[3] };
        }

        internal char[] Separators { get; }
    }

    public class PipeParser
    {
        /// <summary>
        /// Reads one message. Segments end at CR or LF; MSH-1 and MSH-2 give the separators.
        /// Returns a REF_I12 when MSH-9 is REF^I12, else a message of no known structure.
        /// </summary>
        public HL7Message Parse(string message)
        {
            string[] lines = message.Split('\r', '\n').Where(l => l.Length > 0).ToArray();
            if (lines.Length == 0 || !lines[0].StartsWith("MSH") || lines[0].Length < 4)
            {
                throw new FormatException("The message does not start with an MSH segment");
            }
            char fieldSeparator = lines[0][3];
            string encodingCharacters = lines[0].Split(fieldSeparator)[1];
            char[] separators = new EncodingCharacters(fieldSeparator, encodingCharacters.PadRight(4, '\0')).Separators;
            var segments = new List<(string Name, Node Fields)>();
            foreach (string line in lines)
            {
                string[] fields = line.Split(fieldSeparator);
                Node segment = new Node();
                bool isMsh = fields[0] == "MSH";
                if (isMsh)
                {
                    segment.Part(0).Value = fieldSeparator.ToString();
                }
                for (int i = 1; i < fields.Length; i++)
                {
                    // MSH-1 is the separator itself, so MSH fields sit one position later.
                    Node field = segment.Part(isMsh ? i : i - 1);
                    if (isMsh && i == 1)
                    {
                        field.Value = fields[1];
                    }
                    else
                    {
                        Read(field, fields[i], separators, 1);
                    }
                }
                segments.Add((fields[0], segment));
            }
            MSH msh = new MSH(segments[0].Fields);
            HL7Message parsed = msh.MessageType.MessageType.Value == "REF" && msh.MessageType.TriggerEvent.Value == "I12"
                ? new REF_I12()
                : new HL7Message();
            foreach (var segment in segments)
            {
                parsed.Add(segment.Name, segment.Fields);
            }
            return parsed;
        }

        /// <summary>
        /// Writes the segments in the structure's order, joined by CR. Trailing empty fields,
        /// repetitions and components are left out.
        /// </summary>
        public static string Encode(HL7Message message, EncodingCharacters encodingCharacters)
        {
            char[] separators = encodingCharacters.Separators;
            return string.Join("\r", message.InStructureOrder().Select(segment =>
            {
                // MSH-1 is the separator after the name, not a field written of its own.
                int first = segment.Name == "MSH" ? 1 : 0;
                IEnumerable<string> fields = Enumerable.Range(first, Math.Max(0, segment.Fields.Count - first))
                    .Select(i => Write(segment.Fields.Part(i), separators, 1));
                return Join(new[] { segment.Name }.Concat(fields), separators[0]);
            }));
        }

        /// <summary>Fills node from text at a tree level: 1 field, 2 repetition, 3 component, 4 subcomponent.</summary>
        private static void Read(Node node, string text, char[] separators, int level)
        {
            if (level == 4)
            {
                node.Value = text.Length > 0 ? text : null;
                return;
            }
            string[] pieces = text.Split(separators[level]);
            for (int i = 0; i < pieces.Length; i++)
            {
                // Every repetition of a non-empty field counts, even an empty one.
                if (pieces[i].Length > 0 || (level == 1 && text.Length > 0))
                {
                    Read(node.Part(i), pieces[i], separators, level + 1);
                }
            }
        }

        private static string Write(Node node, char[] separators, int level)
        {
            if (level == 4 || node.Count == 0)
            {
                return node.Value ?? "";
            }
            return Join(Enumerable.Range(0, node.Count).Select(i => Write(node.Part(i), separators, level + 1)), separators[level]);
        }

        /// <summary>Joins parts with the separator, leaving out trailing empty ones.</summary>
        private static string Join(IEnumerable<string> parts, char separator)
        {
            List<string> kept = parts.ToList();
            while (kept.Count > 0 && kept[kept.Count - 1].Length == 0)
            {
                kept.RemoveAt(kept.Count - 1);
            }
            return string.Join(separator.ToString(), kept);
        }
    }
}
