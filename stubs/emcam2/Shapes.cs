// Stand-in for the host CAM program, written from GridCtrlDev's callers only: plain 2D shapes,
// their extents and thumbnails, and the stand-in's own file formats (.nsp as XML, .dxf LINE and
// LWPOLYLINE, .nc G0/G1 moves).
using emcam2;
using emcam2.Draw;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace ShapeReadWrite
{
    /// <summary>A point in drawing units (y up).</summary>
    public struct xPoint
    {
        public double X, Y;
        public xPoint(double x, double y) { X = x; Y = y; }
    }

    /// <summary>Bounding box; empty while Min is above Max.</summary>
    public class xExtend2D
    {
        public double MinX = double.MaxValue, MinY = double.MaxValue, MaxX = double.MinValue, MaxY = double.MinValue;
        public bool IsEmpty => MinX > MaxX || MinY > MaxY;
        public double Width => IsEmpty ? 0 : MaxX - MinX;
        public double Height => IsEmpty ? 0 : MaxY - MinY;
        public void Add(double x, double y)
        {
            MinX = Math.Min(MinX, x); MinY = Math.Min(MinY, y);
            MaxX = Math.Max(MaxX, x); MaxY = Math.Max(MaxY, y);
        }
        public void Add(xExtend2D e)
        {
            if (!e.IsEmpty) { Add(e.MinX, e.MinY); Add(e.MaxX, e.MaxY); }
        }
        /// <summary>The box as a closed rectangle.</summary>
        public xPolyline ToPolylineSimple() => xPolyline.Rect(IsEmpty ? 0 : MinX, IsEmpty ? 0 : MinY, Width, Height);
    }

    public abstract class xShape
    {
        /// <summary>Ply colour, kept in thumbnails while myParam.KeepOriginalClrForPly is set.</summary>
        public Color Color { get; set; } = Color.Black;
        public abstract xExtend2D GetExtend2D();
        public abstract xShape Clone();
        public abstract void Move(double dx, double dy);
        /// <summary>Enclosed area (closed contours only).</summary>
        public virtual double Area => 0;
        internal abstract void Draw(Graphics g, Func<xPoint, PointF> map, Color? color, bool fill);
        protected Pen MakePen(Color? color) => new Pen(color ?? (Nesting.myParam.KeepOriginalClrForPly ? Color : Color.WhiteSmoke));
    }

    public class xLine : xShape
    {
        public xPoint P1, P2;
        public xLine(double x1, double y1, double x2, double y2) { P1 = new xPoint(x1, y1); P2 = new xPoint(x2, y2); }
        public override xExtend2D GetExtend2D() { var e = new xExtend2D(); e.Add(P1.X, P1.Y); e.Add(P2.X, P2.Y); return e; }
        public override xShape Clone() => new xLine(P1.X, P1.Y, P2.X, P2.Y) { Color = Color };
        public override void Move(double dx, double dy) { P1 = new xPoint(P1.X + dx, P1.Y + dy); P2 = new xPoint(P2.X + dx, P2.Y + dy); }
        internal override void Draw(Graphics g, Func<xPoint, PointF> map, Color? color, bool fill)
        {
            using (var pen = MakePen(color)) g.DrawLine(pen, map(P1), map(P2));
        }
    }

    public class xPolyline : xShape
    {
        public List<xPoint> Points { get; } = new List<xPoint>();
        public bool Closed { get; set; }
        public static xPolyline Rect(double x, double y, double w, double h)
        {
            var p = new xPolyline { Closed = true };
            p.Points.AddRange(new[] { new xPoint(x, y), new xPoint(x + w, y), new xPoint(x + w, y + h), new xPoint(x, y + h) });
            return p;
        }
        public override xExtend2D GetExtend2D() { var e = new xExtend2D(); foreach (var p in Points) e.Add(p.X, p.Y); return e; }
        public override xShape Clone() { var c = new xPolyline { Closed = Closed, Color = Color }; c.Points.AddRange(Points); return c; }
        public override void Move(double dx, double dy)
        {
            for (int i = 0; i < Points.Count; i++) Points[i] = new xPoint(Points[i].X + dx, Points[i].Y + dy);
        }
        /// <summary>Shoelace area of a closed contour.</summary>
        public override double Area
        {
            get
            {
                if (!Closed || Points.Count < 3) return 0;
                double s = 0;
                for (int i = 0; i < Points.Count; i++)
                {
                    var a = Points[i]; var b = Points[(i + 1) % Points.Count];
                    s += a.X * b.Y - b.X * a.Y;
                }
                return Math.Abs(s) / 2;
            }
        }
        internal override void Draw(Graphics g, Func<xPoint, PointF> map, Color? color, bool fill)
        {
            if (Points.Count < 2) return;
            var pts = Points.Select(map).ToArray();
            using (var pen = MakePen(color))
            {
                if (Closed && fill) using (var br = new SolidBrush(pen.Color)) g.FillPolygon(br, pts);
                if (Closed) g.DrawPolygon(pen, pts); else g.DrawLines(pen, pts);
            }
        }
    }

    /// <summary>A part drawing: a group of shapes, possibly holding placed parts.</summary>
    public class xPart : xShape
    {
        public xPart(string name) { PartName = name; }
        public string PartName { get; set; }
        public string ID { get; set; }
        public Guid Guid { get; set; }
        /// <summary>A PartType value; placed common-edge groups (PartType.Common) list their parts in EdgeGuids.</summary>
        public int PartType { get; set; }
        public List<Guid> EdgeGuids { get; set; }
        public List<xShape> Shapes { get; } = new List<xShape>();
        public bool ContainsAnyShapes => Shapes.Count > 0;
        public override xExtend2D GetExtend2D() { var e = new xExtend2D(); foreach (var s in Shapes) e.Add(s.GetExtend2D()); return e; }
        public override xShape Clone()
        {
            var c = new xPart(PartName) { ID = ID, Guid = Guid, PartType = PartType, Color = Color, EdgeGuids = EdgeGuids?.ToList() };
            c.Shapes.AddRange(Shapes.Select(s => s.Clone()));
            return c;
        }
        public override void Move(double dx, double dy) { foreach (var s in Shapes) s.Move(dx, dy); }
        /// <summary>The largest closed contour less the other closed contours (its holes); with no closed contour, the extent's area.</summary>
        public override double Area
        {
            get
            {
                if (Shapes.OfType<xPart>().Any()) return Shapes.Sum(s => s is xPart ? s.Area : 0);
                var areas = Shapes.Select(s => s.Area).Where(a => a > 0).OrderByDescending(a => a).ToList();
                if (areas.Count == 0) { var e = GetExtend2D(); return e.Width * e.Height; }
                return areas[0] - areas.Skip(1).Sum();
            }
        }
        internal override void Draw(Graphics g, Func<xPoint, PointF> map, Color? color, bool fill)
        {
            foreach (var s in Shapes) s.Draw(g, map, color, fill);
        }
        /// <summary>
        /// Draws the part scaled into a width by height bitmap (y up), with a 2 pixel margin. A null
        /// colour takes each shape's ply colour (or WhiteSmoke when those are not kept); fill fills
        /// closed contours; border draws the extent. False when there is nothing to draw.
        /// </summary>
        public bool GDItoBmp(int width, int height, ref Image img, bool fill, Color? color, bool border)
        {
            img = new Bitmap(width, height);
            var e = GetExtend2D();
            if (e.IsEmpty) return false;
            double sc = Math.Min((width - 4) / Math.Max(e.Width, 1e-9), (height - 4) / Math.Max(e.Height, 1e-9));
            double ox = (width - e.Width * sc) / 2, oy = (height - e.Height * sc) / 2;
            Func<xPoint, PointF> map = p => new PointF((float)(ox + (p.X - e.MinX) * sc), (float)(height - oy - (p.Y - e.MinY) * sc));
            using (var g = Graphics.FromImage(img))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Draw(g, map, color, fill);
                if (border) e.ToPolylineSimple().Draw(g, map, color ?? Color.Gray, false);
            }
            return true;
        }
    }

    /// <summary>One entry of an .nsp file, as SaveNsp writes it.</summary>
    public class IOShapeBase
    {
        public IOShapeBase(XElement element) { Element = element; }
        public XElement Element { get; }
    }

    /// <summary>Converts list items and drawings into .nsp entries.</summary>
    public static class NestBtwnMdm
    {
        /// <summary>Null for a null item.</summary>
        public static IOShapeBase Convert2IOShape(this NestComInfos x) => x == null ? null : new IOShapeBase(NspFile.ToXml(x));
        public static IOShapeBase Convert2IOShape(this xShape x) => x == null ? null : new IOShapeBase(NspFile.ToXml(x));
    }

    /// <summary>
    /// The stand-in's .nsp format: XML with a root &lt;nsp&gt; holding &lt;NestPart&gt; (a part with its
    /// counts and drawing), &lt;Sheet&gt; (a blank or nested sheet with its outline and layout, whose
    /// placed parts keep their Guids) and bare &lt;Part&gt; drawings. Only a nested sheet keeps its
    /// processed count: parts and blank sheets come back with all their stock, which nested sheets
    /// imported after them take again.
    /// </summary>
    internal static class NspFile
    {
        static string Pts(IEnumerable<xPoint> pts) => string.Join(" ", pts.Select(p => XmlConvert.ToString(p.X) + "," + XmlConvert.ToString(p.Y)));

        internal static XElement ToXml(xShape s)
        {
            switch (s)
            {
                case xLine l:
                    return new XElement("Line", new XAttribute("Color", l.Color.ToArgb()), new XAttribute("Pts", Pts(new[] { l.P1, l.P2 })));
                case xPolyline p:
                    return new XElement("Poly", new XAttribute("Color", p.Color.ToArgb()), new XAttribute("Closed", p.Closed), new XAttribute("Pts", Pts(p.Points)));
                case xPart x:
                    return new XElement("Part", new XAttribute("Name", x.PartName ?? ""), new XAttribute("ID", x.ID ?? ""),
                        new XAttribute("Guid", x.Guid), new XAttribute("Type", x.PartType), new XAttribute("Color", x.Color.ToArgb()),
                        x.EdgeGuids == null ? null : new XAttribute("Edges", string.Join(" ", x.EdgeGuids)),
                        x.Shapes.Select(ToXml));
            }
            throw new ArgumentException("Unknown shape " + s);
        }

        internal static XElement ToXml(NestComInfos x)
        {
            var el = new XElement(x is NestPartBoard ? "Sheet" : "NestPart",
                new XAttribute("Name", x.PartBoardName ?? ""), new XAttribute("Guid", x.Guid),
                new XAttribute("Total", x.TotalNum),
                new XAttribute("Grade", x.PartGrade), new XAttribute("Edge", x.CommEdgeType), new XAttribute("Fit", x.PartFitType),
                new XAttribute("Length", x.PartBoardLength), new XAttribute("Width", x.PartBoardWidth),
                new XAttribute("Material", x.Material ?? ""), new XAttribute("Thickness", x.Thickness));
            if (x is NestPartBoard b)
            {
                if (b.IsNested) el.Add(new XAttribute("Processed", b.ProcessedNum));
                el.Add(new XAttribute("Guid00", b.Guid_00), new XAttribute("Nested", b.IsNested), new XAttribute("SheetGrade", b.SheetGrade),
                    new XAttribute("PartsCnt", b.PartsCnt), new XAttribute("Utilization", b.PartBoardUtilization),
                    new XElement("Outline", b.Boardshapes.Select(ToXml)));
            }
            if (x.BasePartBoard != null) el.Add(ToXml(x.BasePartBoard));
            return el;
        }

        internal static xShape ShapeFromXml(XElement e)
        {
            var color = Color.FromArgb((int?)e.Attribute("Color") ?? Color.Black.ToArgb());
            var pts = ((string)e.Attribute("Pts") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => t.Split(',')).Select(t => new xPoint(XmlConvert.ToDouble(t[0]), XmlConvert.ToDouble(t[1]))).ToList();
            switch (e.Name.LocalName)
            {
                case "Line":
                    return new xLine(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y) { Color = color };
                case "Poly":
                    var p = new xPolyline { Closed = (bool)e.Attribute("Closed"), Color = color };
                    p.Points.AddRange(pts);
                    return p;
                case "Part":
                    var x = new xPart((string)e.Attribute("Name")) { ID = (string)e.Attribute("ID"), Guid = (Guid?)e.Attribute("Guid") ?? Guid.Empty, PartType = (int?)e.Attribute("Type") ?? 0, Color = color };
                    var edges = (string)e.Attribute("Edges");
                    if (edges != null) x.EdgeGuids = edges.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse).ToList();
                    x.Shapes.AddRange(e.Elements().Select(ShapeFromXml));
                    return x;
            }
            throw new InvalidDataException("Unknown shape element " + e.Name);
        }

        static T Fill<T>(T x, XElement e) where T : NestComInfos
        {
            x.PartBoardName = (string)e.Attribute("Name");
            x.Guid = (Guid)e.Attribute("Guid");
            x.TotalNum = (uint)e.Attribute("Total");
            x.ProcessedNum = (uint?)e.Attribute("Processed") ?? 0;
            x.PartGrade = (int)e.Attribute("Grade");
            x.CommEdgeType = (CommEdgeType)Enum.Parse(typeof(CommEdgeType), (string)e.Attribute("Edge"));
            x.PartFitType = (PartFitType)Enum.Parse(typeof(PartFitType), (string)e.Attribute("Fit"));
            x.PartBoardLength = (double)e.Attribute("Length");
            x.PartBoardWidth = (double)e.Attribute("Width");
            x.Material = (string)e.Attribute("Material");
            x.Thickness = (double)e.Attribute("Thickness");
            var drawing = e.Element("Part");
            if (drawing != null) x.BasePartBoard = (xPart)ShapeFromXml(drawing);
            return x;
        }

        /// <summary>Every entry of the file: NestPart, NestPartBoard or xPart, in file order.</summary>
        internal static List<object> Read(string path)
        {
            var res = new List<object>();
            foreach (var e in XDocument.Load(path).Root.Elements())
            {
                if (e.Name == "NestPart") res.Add(Fill(new NestPart(), e));
                else if (e.Name == "Sheet")
                {
                    var b = Fill(new NestPartBoard(), e);
                    b.Guid_00 = (Guid)e.Attribute("Guid00");
                    b.IsNested = (bool)e.Attribute("Nested");
                    b.SheetGrade = (int)e.Attribute("SheetGrade");
                    b.PartsCnt = (int)e.Attribute("PartsCnt");
                    b.PartBoardUtilization = (double)e.Attribute("Utilization");
                    b.Boardshapes.AddRange(e.Element("Outline").Elements().Select(ShapeFromXml));
                    res.Add(b);
                }
                else res.Add(ShapeFromXml(e));
            }
            return res;
        }

        internal static void Write(string path, IEnumerable<IOShapeBase> items) =>
            new XDocument(new XElement("nsp", items.Where(i => i != null).Select(i => new XElement(i.Element)))).Save(path);
    }

    /// <summary>Readers for the drawing exchange formats.</summary>
    internal static class DrawingImport
    {
        static double D(string s) => double.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>LINE and LWPOLYLINE entities (group codes 10/20, 11/21, 70 bit 1 = closed).</summary>
        internal static void ReadDxf(string path, xPart target)
        {
            var lines = File.ReadAllLines(path);
            string type = null;
            var codes = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                if (!int.TryParse(lines[i].Trim(), out int code)) continue;
                var val = lines[i + 1].Trim();
                if (code == 0)
                {
                    AddDxfEntity(type, codes, target);
                    type = val; codes.Clear();
                }
                else codes.Add(new KeyValuePair<int, string>(code, val));
            }
            AddDxfEntity(type, codes, target);
        }

        static void AddDxfEntity(string type, List<KeyValuePair<int, string>> codes, xPart target)
        {
            double V(int c) => D(codes.First(k => k.Key == c).Value);
            if (type == "LINE")
                target.Shapes.Add(new xLine(V(10), V(20), V(11), V(21)));
            else if (type == "LWPOLYLINE")
            {
                // Group 42 bulges are not read, so the arc segments of a polyline come in as
                // straight chords; x and y values are paired by their order in the entity.
                var p = new xPolyline { Closed = codes.Any(k => k.Key == 70 && (int.Parse(k.Value) & 1) == 1) };
                var xs = codes.Where(k => k.Key == 10).Select(k => D(k.Value)).ToList();
                var ys = codes.Where(k => k.Key == 20).Select(k => D(k.Value)).ToList();
                for (int i = 0; i < Math.Min(xs.Count, ys.Count); i++) p.Points.Add(new xPoint(xs[i], ys[i]));
                if (p.Points.Count > 1) target.Shapes.Add(p);
            }
        }

        /// <summary>G0/G1 moves (modal, X and Y absolute, missing axes keep their value) into one polyline, closed when it ends where it began.</summary>
        internal static void ReadNc(string path, xPart target)
        {
            var p = new xPolyline();
            int mode = -1;
            double x = 0, y = 0;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Split(';', '(')[0].ToUpperInvariant();
                bool move = false;
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, @"([GXY])\s*([-+]?[0-9.]+)"))
                {
                    var v = m.Groups[2].Value;
                    // G2 and G3 set the mode, but their moves add no point. Codes above 3, such as
                    // G90 and G91, are passed over, so every coordinate is taken as absolute.
                    if (m.Groups[1].Value == "G") { int g = (int)D(v); if (g <= 3) mode = g; }
                    else if (m.Groups[1].Value == "X") { x = D(v); move = true; }
                    else { y = D(v); move = true; }
                }
                if (move && (mode == 0 || mode == 1)) p.Points.Add(new xPoint(x, y));
            }
            if (p.Points.Count > 2 && p.Points[0].X == p.Points.Last().X && p.Points[0].Y == p.Points.Last().Y)
            {
                p.Points.RemoveAt(p.Points.Count - 1);
                p.Closed = true;
            }
            if (p.Points.Count > 1) target.Shapes.Add(p);
        }
    }
}
