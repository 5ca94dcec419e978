// Stand-in for Telerik Document Processing (RadWordsProcessing flow model): a document tree of
// sections, headers, paragraphs, runs and tables, and an editor that inserts at a caret.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Flow.Model.Fields;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Telerik.Windows.Documents.Primitives;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Primitives
{
    public struct Padding
    {
        public Padding(double all) : this(all, all, all, all)
        {
        }

        public Padding(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }
}

namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public enum Alignment
    {
        Left,
        Center,
        Right,
        Justified
    }

    public enum TableWidthUnitType
    {
        Auto,
        Fixed,
        Percent
    }

    public enum TableLayoutType
    {
        FixedWidth,
        AutoFit,
        Fixed = FixedWidth
    }

    public struct TableWidthUnit
    {
        public TableWidthUnit(TableWidthUnitType type, double value)
        {
            Type = type;
            Value = value;
        }

        public TableWidthUnitType Type { get; }
        public double Value { get; }
    }

    /// <summary>A formatting property; LocalValue is the value set on this element, if any.</summary>
    public class StyleProperty<T>
    {
        private T _localValue;

        public T LocalValue
        {
            get => _localValue;
            set
            {
                _localValue = value;
                HasLocalValue = true;
            }
        }

        /// <summary>
        /// Once LocalValue is set, HasLocalValue stays true. This stub has no ClearValue, which
        /// Telerik's style properties use to drop a local value.
        /// </summary>
        public bool HasLocalValue { get; private set; }
    }

    /// <summary>The character formatting that an editor gives to the text it inserts.</summary>
    public class CharacterProperties
    {
        public StyleProperty<ThemableFontFamily> FontFamily { get; } = new StyleProperty<ThemableFontFamily>();
        public StyleProperty<double> FontSize { get; } = new StyleProperty<double>();
        public StyleProperty<FontWeight> FontWeight { get; } = new StyleProperty<FontWeight>();
        public StyleProperty<FontStyle> FontStyle { get; } = new StyleProperty<FontStyle>();
    }

    public class ParagraphSpacing
    {
        public double LineSpacing { get; set; } = 1;
        public double SpacingBefore { get; set; }
    }
}

namespace Telerik.Windows.Documents.Flow.Model.Fields
{
    /// <summary>A field (such as DATE or PAGE) inserted into a paragraph: its code and last result text.</summary>
    public class FieldInfo
    {
        public FieldInfo(string code, string result)
        {
            Code = code;
            Result = result;
        }

        public string Code { get; }
        public string Result { get; set; }
    }
}

namespace Telerik.Windows.Documents.Flow.Model
{
    public enum BreakType
    {
        LineBreak,
        PageBreak,
        ColumnBreak
    }

    public abstract class DocumentElementBase
    {
        public DocumentElementBase Parent { get; internal set; }

        /// <summary>
        /// Elements here are built without a document and find it by walking Parent. Telerik's flow
        /// elements, such as Paragraph, Run and Table, take their RadFlowDocument in the
        /// constructor.
        /// </summary>
        public RadFlowDocument Document
        {
            get
            {
                var current = this;
                while (current != null && !(current is RadFlowDocument))
                {
                    current = current.Parent;
                }
                return current as RadFlowDocument;
            }
        }
    }

    public class DocumentElementCollection<T> : Collection<T> where T : DocumentElementBase
    {
        private readonly DocumentElementBase _owner;

        public DocumentElementCollection(DocumentElementBase owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            item.Parent = _owner;
            base.SetItem(index, item);
        }
    }

    public abstract class BlockBase : DocumentElementBase
    {
    }

    public abstract class InlineBase : DocumentElementBase
    {
        public Paragraph Paragraph => Parent as Paragraph;
    }

    public class BlockCollection : DocumentElementCollection<BlockBase>
    {
        public BlockCollection(DocumentElementBase owner) : base(owner)
        {
        }

        public Paragraph AddParagraph()
        {
            var paragraph = new Paragraph();
            Add(paragraph);
            return paragraph;
        }

        public Table AddTable()
        {
            var table = new Table();
            Add(table);
            return table;
        }
    }

    public abstract class BlockContainerBase : DocumentElementBase
    {
        protected BlockContainerBase()
        {
            Blocks = new BlockCollection(this);
        }

        public BlockCollection Blocks { get; }
    }

    public class RadFlowDocument : DocumentElementBase
    {
        public RadFlowDocument()
        {
            Sections = new DocumentElementCollection<Section>(this);
        }

        public DocumentElementCollection<Section> Sections { get; }

        /// <summary>The plain text of the document body, one line per paragraph or table row.</summary>
        public string GetText()
        {
            return string.Join(Environment.NewLine, Sections.SelectMany(s => s.Blocks).SelectMany(TextLines));
        }

        internal static IEnumerable<string> TextLines(BlockBase block)
        {
            if (block is Paragraph paragraph)
            {
                yield return paragraph.GetText();
            }
            else if (block is Table table)
            {
                foreach (var row in table.Rows)
                {
                    yield return string.Join("\t", row.Cells.Select(c => string.Join(" ", c.Blocks.SelectMany(TextLines))));
                }
            }
        }
    }

    public class Section : BlockContainerBase
    {
        public Section()
        {
            Headers = new HeaderFooters<Header>(this);
            Footers = new HeaderFooters<Footer>(this);
        }

        public HeaderFooters<Header> Headers { get; }

        public HeaderFooters<Footer> Footers { get; }
    }

    public class Header : BlockContainerBase
    {
    }

    public class Footer : BlockContainerBase
    {
    }

    /// <summary>The default header (or footer) of a section.</summary>
    public class HeaderFooters<T> where T : BlockContainerBase, new()
    {
        private readonly Section _section;

        internal HeaderFooters(Section section)
        {
            _section = section;
        }

        public T Default { get; private set; }

        public T Add()
        {
            Default = new T { Parent = _section };
            return Default;
        }
    }

    public class Paragraph : BlockBase
    {
        public Paragraph()
        {
            Inlines = new DocumentElementCollection<InlineBase>(this);
        }

        public DocumentElementCollection<InlineBase> Inlines { get; }

        public Alignment TextAlignment { get; set; }

        public ParagraphSpacing Spacing { get; } = new ParagraphSpacing();

        public string GetText() => string.Concat(Inlines.Select(i => i is Run run ? run.Text : i is Break ? Environment.NewLine : i is FieldCharacter field ? field.Field.Result : string.Empty));
    }

    public class Run : InlineBase
    {
        public string Text { get; set; }
        public ThemableFontFamily FontFamily { get; set; }
        public double FontSize { get; set; }
        public FontWeight FontWeight { get; set; } = FontWeights.Normal;
        public FontStyle FontStyle { get; set; } = FontStyles.Normal;
    }

    public class Break : InlineBase
    {
        public BreakType BreakType { get; set; }
    }

    /// <summary>A field as it sits in a paragraph.</summary>
    public class FieldCharacter : InlineBase
    {
        public FieldInfo Field { get; set; }
    }

    public class Table : BlockBase
    {
        public Table()
        {
            Rows = new DocumentElementCollection<TableRow>(this);
        }

        public Table(int rows, int columns) : this()
        {
            for (var r = 0; r < rows; r++)
            {
                var row = new TableRow();
                Rows.Add(row);
                for (var c = 0; c < columns; c++)
                {
                    row.Cells.Add(new TableCell());
                }
            }
        }

        public DocumentElementCollection<TableRow> Rows { get; }

        public TableWidthUnit PreferredWidth { get; set; }

        public TableLayoutType LayoutType { get; set; }
    }

    public class TableRow : DocumentElementBase
    {
        public TableRow()
        {
            Cells = new DocumentElementCollection<TableCell>(this);
        }

        public DocumentElementCollection<TableCell> Cells { get; }

        public Table Table => Parent as Table;
    }

    public class TableCell : BlockContainerBase
    {
        public Padding Padding { get; set; }

        public TableWidthUnit PreferredWidth { get; set; }

        public TableRow Row => Parent as TableRow;
    }
}

namespace Telerik.Windows.Documents.Flow.Model.Editing
{
    /// <summary>
    /// Inserts content at a caret. The caret is a position in a block container (the document's
    /// last section to start with); text goes into the caret's paragraph, tables after it.
    /// </summary>
    public class RadFlowDocumentEditor
    {
        private BlockContainerBase _container;
        private Paragraph _paragraph;
        private int _blockIndex;

        public RadFlowDocumentEditor(RadFlowDocument document)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
            var section = document.Sections.LastOrDefault();
            if (section != null)
            {
                _container = section;
                _blockIndex = section.Blocks.Count;
                _paragraph = section.Blocks.LastOrDefault() as Paragraph;
            }
        }

        public RadFlowDocument Document { get; }

        public CharacterProperties CharacterFormatting { get; } = new CharacterProperties();

        public Section InsertSection()
        {
            var section = new Section();
            Document.Sections.Add(section);
            _container = section;
            _blockIndex = 0;
            _paragraph = null;
            return section;
        }

        public Paragraph InsertParagraph()
        {
            EnsureContainer();
            var paragraph = new Paragraph();
            _container.Blocks.Insert(_blockIndex++, paragraph);
            _paragraph = paragraph;
            return paragraph;
        }

        public Run InsertText(string text)
        {
            var run = new Run
            {
                Text = text,
                FontFamily = CharacterFormatting.FontFamily.LocalValue,
                FontSize = CharacterFormatting.FontSize.HasLocalValue ? CharacterFormatting.FontSize.LocalValue : 11,
                FontWeight = CharacterFormatting.FontWeight.HasLocalValue ? CharacterFormatting.FontWeight.LocalValue : FontWeights.Normal,
                FontStyle = CharacterFormatting.FontStyle.HasLocalValue ? CharacterFormatting.FontStyle.LocalValue : FontStyles.Normal
            };
            CurrentParagraph.Inlines.Add(run);
            return run;
        }

        public Break InsertBreak(BreakType breakType)
        {
            var inline = new Break { BreakType = breakType };
            CurrentParagraph.Inlines.Add(inline);
            return inline;
        }

        public FieldInfo InsertField(string code, string result)
        {
            var field = new FieldInfo(code, result);
            // Here one FieldCharacter carries the whole field. Telerik's editor inserts start,
            // separator and end field characters, with the code and the result as runs between
            // them.
            CurrentParagraph.Inlines.Add(new FieldCharacter { Field = field });
            return field;
        }

        /// <summary>Inserts a table after the caret's paragraph; the caret stays before the table.</summary>
        public Table InsertTable(int rows, int columns)
        {
            EnsureContainer();
            var table = new Table(rows, columns);
            _container.Blocks.Insert(_blockIndex, table);
            return table;
        }

        public void MoveToParagraphStart(Paragraph paragraph)
        {
            _paragraph = paragraph ?? throw new ArgumentNullException(nameof(paragraph));
            _container = paragraph.Parent as BlockContainerBase;
            _blockIndex = _container == null ? 0 : _container.Blocks.IndexOf(paragraph) + 1;
        }

        /// <summary>Moves the caret to a new paragraph right after the table.</summary>
        public void MoveToTableEnd(Table table)
        {
            _container = table.Parent as BlockContainerBase ?? throw new ArgumentException("The table is not in the document.", nameof(table));
            _blockIndex = _container.Blocks.IndexOf(table) + 1;
            _paragraph = null;
        }

        private Paragraph CurrentParagraph => _paragraph ?? InsertParagraph();

        private void EnsureContainer()
        {
            if (_container == null)
            {
                InsertSection();
            }
        }
    }
}
