// Stand-in for the FarPoint Spread grid: only the members this program calls (formulas).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace FarPoint.CalcEngine
{
    // A function that sheet formulas can call once registered with SheetView.AddCustomFunction.
    public abstract class FunctionInfo
    {
        public abstract string Name { get; }
        public abstract int MinArgs { get; }
        public abstract int MaxArgs { get; }
        public abstract object Evaluate(object[] args);
    }
}

namespace FarPoint.Win.Spread
{
    internal class CalcException : Exception
    {
        public CalcException(string code) : base(code) { }
    }

    // Evaluates a formula: numbers, strings, A1 or R1C1 cell references and ranges (optionally
    // Sheet!-qualified), + - * / & and parentheses, SUM and the sheet's custom functions.
    internal class Evaluator
    {
        internal enum K { Num, Str, Name, Op, End }
        internal struct Tok { public K K; public string S; public Tok(K k, string s) { K = k; S = s; } }

        private static readonly Regex R1C1 = new Regex(@"^R(\[-?\d+\]|\d+)?C(\[-?\d+\]|\d+)?$", RegexOptions.IgnoreCase);
        private static readonly Regex A1 = new Regex(@"^\$?([A-Z]{1,3})\$?(\d+)$", RegexOptions.IgnoreCase);

        private readonly SheetView sheet;
        private readonly int row, col;
        private List<Tok> toks;
        private int p;

        public Evaluator(SheetView s, int r, int c) { sheet = s; row = r; col = c; }

        internal static List<Tok> Lex(string f)
        {
            var l = new List<Tok>();
            int i = 0;
            while (i < f.Length)
            {
                char ch = f[i];
                if (char.IsWhiteSpace(ch)) { i++; continue; }
                int st = i;
                if (ch == '"')
                {
                    var sb = new StringBuilder();
                    for (i++; i < f.Length; i++)
                    {
                        if (f[i] == '"') { if (i + 1 < f.Length && f[i + 1] == '"') { sb.Append('"'); i++; } else break; }
                        else sb.Append(f[i]);
                    }
                    i++;
                    l.Add(new Tok(K.Str, sb.ToString()));
                }
                else if (char.IsDigit(ch) || ch == '.' && i + 1 < f.Length && char.IsDigit(f[i + 1]))
                {
                    while (i < f.Length && (char.IsDigit(f[i]) || f[i] == '.')) i++;
                    if (i < f.Length && (f[i] == 'E' || f[i] == 'e'))
                    {
                        i++;
                        if (i < f.Length && (f[i] == '+' || f[i] == '-')) i++;
                        while (i < f.Length && char.IsDigit(f[i])) i++;
                    }
                    l.Add(new Tok(K.Num, f.Substring(st, i - st)));
                }
                else if (ch == '\'')
                {
                    i = f.IndexOf('\'', i + 1);
                    if (i < 0) throw new CalcException("#NAME?");
                    i++;
                    while (i < f.Length && f[i] != '(' && f[i] != ')' && f[i] != ',' && f[i] != ':' && "+-*/&".IndexOf(f[i]) < 0) i++;
                    l.Add(new Tok(K.Name, f.Substring(st, i - st)));
                }
                else if (char.IsLetter(ch) || ch == '_' || ch == '$')
                {
                    while (i < f.Length && (char.IsLetterOrDigit(f[i]) || "_$.!".IndexOf(f[i]) >= 0
                        || f[i] == '[' || f[i] == ']' || f[i] == '-' && i > 0 && f[i - 1] == '[')) i++;
                    l.Add(new Tok(K.Name, f.Substring(st, i - st)));
                }
                else
                {
                    i++;
                    l.Add(new Tok(K.Op, ch.ToString()));
                }
            }
            l.Add(new Tok(K.End, ""));
            return l;
        }

        // Row and column (0-based) of a reference token relative to (r, c); false if it is none.
        internal static bool Ref(string s, int r, int c, out int rr, out int cc)
        {
            rr = r; cc = c;
            Match m = R1C1.Match(s);
            if (m.Success)
            {
                rr = Part(m.Groups[1].Value, r);
                cc = Part(m.Groups[2].Value, c);
                return true;
            }
            m = A1.Match(s);
            if (!m.Success) return false;
            cc = 0;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) cc = cc * 26 + ch - 'A' + 1;
            cc--;
            rr = int.Parse(m.Groups[2].Value) - 1;
            return true;
        }
        private static int Part(string g, int cur) =>
            g == "" ? cur : g.StartsWith("[") ? cur + int.Parse(g.Trim('[', ']')) : int.Parse(g) - 1;

        internal static string ColName(int c)
        {
            string s = "";
            for (c++; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s;
        }

        // Rewrites R1C1 references of a formula (held by cell r, c) as A1 references.
        internal static string ToA1(string f, int r, int c)
        {
            var sb = new StringBuilder();
            List<Tok> l = Lex(f);
            for (int i = 0; i < l.Count; i++)
            {
                Tok t = l[i];
                if (t.K == K.Str) sb.Append('"').Append(t.S.Replace("\"", "\"\"")).Append('"');
                else if (t.K == K.Name && R1C1.IsMatch(t.S) && !(l[i + 1].K == K.Op && l[i + 1].S == "(") && Ref(t.S, r, c, out int rr, out int cc))
                    sb.Append(ColName(cc)).Append(rr + 1);
                else sb.Append(t.S);
            }
            return sb.ToString();
        }

        public object Run(string formula)
        {
            try
            {
                toks = Lex(formula);
                p = 0;
                object v = Expr();
                if (toks[p].K != K.End) throw new CalcException("#VALUE!");
                return v is List<object> range ? (range.Count > 0 ? range[0] : null) : v;
            }
            catch (CalcException e) { return e.Message; }
            catch (Exception) { return "#VALUE!"; }
        }

        private bool IsOp(string s) => toks[p].K == K.Op && toks[p].S == s;

        /// <summary>
        /// This stub does not parse comparison operators or ^, so A1&gt;0 or 2^3 gives #VALUE!.
        /// FarPoint evaluates both.
        /// </summary>
        private object Expr()
        {
            object v = Add();
            while (IsOp("&")) { p++; v = Str(v) + Str(Add()); }
            return v;
        }
        private object Add()
        {
            object v = Mul();
            while (IsOp("+") || IsOp("-"))
            {
                bool plus = toks[p++].S == "+";
                double b = Num(Mul());
                v = plus ? Num(v) + b : Num(v) - b;
            }
            return v;
        }
        private object Mul()
        {
            object v = Unary();
            while (IsOp("*") || IsOp("/"))
            {
                bool times = toks[p++].S == "*";
                double b = Num(Unary());
                if (!times && b == 0) throw new CalcException("#DIV/0!");
                v = times ? Num(v) * b : Num(v) / b;
            }
            return v;
        }
        private object Unary()
        {
            if (IsOp("-")) { p++; return -Num(Unary()); }
            if (IsOp("+")) { p++; return Num(Unary()); }
            object v = Primary();
            if (IsOp("%")) { p++; v = Num(v) / 100; }
            return v;
        }
        private object Primary()
        {
            Tok t = toks[p++];
            switch (t.K)
            {
                case K.Num: return double.Parse(t.S, CultureInfo.InvariantCulture);
                case K.Str: return t.S;
                case K.Op:
                    if (t.S != "(") throw new CalcException("#VALUE!");
                    object v = Expr();
                    if (!IsOp(")")) throw new CalcException("#VALUE!");
                    p++;
                    return v;
                case K.Name:
                    if (IsOp("(")) { p++; return Call(t.S); }
                    if (t.S.Equals("TRUE", StringComparison.OrdinalIgnoreCase)) return true;
                    if (t.S.Equals("FALSE", StringComparison.OrdinalIgnoreCase)) return false;
                    return Reference(t.S);
            }
            throw new CalcException("#VALUE!");
        }

        private object Reference(string s)
        {
            SheetView sv = sheet;
            int bang = s.LastIndexOf('!');
            if (bang >= 0)
            {
                string name = s.Substring(0, bang).Trim('\'');
                s = s.Substring(bang + 1);
                sv = null;
                if (sheet.Parent != null)
                    foreach (SheetView x in sheet.Parent.Sheets)
                        if (string.Equals(x.SheetName, name, StringComparison.OrdinalIgnoreCase)) sv = x;
                if (sv == null) throw new CalcException("#REF!");
            }
            if (!Ref(s, row, col, out int r1, out int c1)) throw new CalcException("#NAME?");
            if (!IsOp(":")) return sv.RawValue(r1, c1);
            p++;
            Tok t = toks[p++];
            if (t.K != K.Name || !Ref(t.S.Substring(t.S.LastIndexOf('!') + 1), row, col, out int r2, out int c2))
                throw new CalcException("#REF!");
            var l = new List<object>();
            for (int i = Math.Min(r1, r2); i <= Math.Max(r1, r2); i++)
                for (int j = Math.Min(c1, c2); j <= Math.Max(c1, c2); j++) l.Add(sv.RawValue(i, j));
            return l;
        }

        private object Call(string name)
        {
            var args = new List<object>();
            if (IsOp(")")) p++;
            else
                for (;;)
                {
                    args.Add(Expr());
                    Tok t = toks[p++];
                    if (t.K == K.Op && t.S == ")") break;
                    if (t.K != K.Op || t.S != ",") throw new CalcException("#VALUE!");
                }
            if (name.Equals("SUM", StringComparison.OrdinalIgnoreCase))
            {
                double s = 0;
                foreach (object a in args)
                    if (a is List<object> l) { foreach (object x in l) if (SheetView.IsNumber(x)) s += Convert.ToDouble(x); }
                    else s += Num(a);
                return s;
            }
            // This stub knows only SUM and the functions added with AddCustomFunction, and any
            // other name gives #NAME?. FarPoint's engine has many built-in functions, such as IF
            // and MAX.
            if (!sheet.Functions.TryGetValue(name, out CalcEngine.FunctionInfo f)) throw new CalcException("#NAME?");
            if (f.MinArgs >= 0 && args.Count < f.MinArgs || f.MaxArgs >= 0 && args.Count > f.MaxArgs) throw new CalcException("#VALUE!");
            for (int i = 0; i < args.Count; i++)
                if (args[i] is List<object> l) args[i] = l.ToArray();
            return f.Evaluate(args.ToArray());
        }

        private static string Str(object v) =>
            v is List<object> l ? Str(l.Count > 0 ? l[0] : null) : v is double d ? d.ToString(CultureInfo.InvariantCulture) : v?.ToString() ?? "";

        private static double Num(object v)
        {
            if (v is List<object> l) return Num(l.Count > 0 ? l[0] : null);
            if (v == null) return 0;
            if (v is bool b) return b ? 1 : 0;
            if (v is string s)
            {
                if (s.Trim() == "") return 0;
                if (s.StartsWith("#")) throw new CalcException(s);
                if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out double d)) return d;
                throw new CalcException("#VALUE!");
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }
    }
}
