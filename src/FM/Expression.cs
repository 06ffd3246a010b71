/*
 * Evaluates a textual dependency rule against a feature diagram using three-valued logic written
 * as single characters: 0 false, 1 true, 2 undecided, and any result starting with 3 is an error
 * message. ParseExpression first replaces each feature path in the rule text with a digit. The
 * digit comes from the feature's mandatory and selected flags and from how its binding-time value
 * orders against the diagram's. The digit string then goes to EvaluateParsedExpression, which
 * collapses bracket pairs through EvaluateSimpleExpression. Operator symbols come from the
 * constructor, so rules written with other symbols evaluate the same way.
 */
namespace FM
{
    using System;

    [Serializable()]
    public class Expression
    {
        /// <summary>
        /// Matched by DefaultDependencyRules when it looks up or removes a rule by ID.
        /// </summary>
        private int id;
        private string expression;

        /// <summary>
        /// The constructor replaces all five symbols; the evaluators fall back to these same
        /// defaults (but &amp; and | for and/or) when a symbol is empty.
        /// </summary>
        private string my_neg = "-";
        private string my_and = "&&";
        private string my_or = "||";
        private string my_eq = "<=>";
        private string my_imp = "=>";

        /// <summary>
        /// Key of the project's binding-time item, captured on each ParseExpression call and used
        /// to find the matching item on every feature and on the diagram.
        /// </summary>
        private string ITime_name = "";

        /// <summary>
        /// Feature of the token being replaced; as a field it still holds the last looked-up
        /// feature after a parse.
        /// </summary>
        private DFeature f;

        public Expression(int id, string expression, string neg, string and, string or, string eq, string imp)
        {
            this.id = id;
            this.expression = expression;
            this.my_neg = neg;
            this.my_and = and;
            this.my_or = or;
            this.my_eq = eq;
            this.my_imp = imp;
        }
        /// <summary>
        /// Raw rule text; ParseExpression works on a separate string, so evaluating never changes
        /// it.
        /// </summary>
        public string exp
        {
            get
            {
                return expression;
            }
            set
            {
                expression = value;
            }
        }
        public int GetID
        {
            get
            {
                return id;
            }
        }
        #region Privremene Metode Za provodjenje Expresije
        
        /// <summary>
        /// relative_root both resolves the feature paths and supplies the reference binding time.
        /// Returns one digit on success, or the 3-prefixed message of the first failure.
        /// </summary>
        public string ParseExpression(DNode relative_root)
        {
            AiItem temp_binding_time;
            AiItem binding_time;
            
            // Without a project-level binding time no feature can be compared, so the rule fails
            // before any token is read.
            if ((temp_binding_time = relative_root.Project.BindingTime)==null)
                return "3 Error: Not selected BINDING TIME additional information";

            if ((ITime_name = temp_binding_time.Key)=="")
                return "3 Error: Invalid BINDING TIME name";

            string parsed_node;

            parsed_node = expression; //pocetak parsiranja izraza
            int index = 0;
            bool parsed = false;
            // Splitting on every operator and bracket leaves only the feature paths, e.g. "A &&
            // -(B || C)" gives "A ", " ", "B ", " C"; the blank entry is skipped after trimming.
            string[] nodes = parsed_node.Split(new string[] { this.my_neg, this.my_and, this.my_eq, this.my_imp, this.my_or, "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 0;j<nodes.Length;j++)
            {
                parsed = true;
                string node_path = nodes[j].Trim();
                if (node_path=="")
                    continue;

                // IndexOf finds the first remaining occurrence; earlier names are already digits,
                // so a repeated name is replaced once per token, e.g. "A&&A" becomes "1&&A" and
                // then "1&&1".
                index = parsed_node.IndexOf(node_path);

                if ((f = (DFeature) relative_root.GetNodeFromPath(node_path))==null)
                    return "3 Error: Invalid Feature name";

                // Mandatory features skip the binding-time comparison and stand for their selected
                // state.
                if (f.Mandatory)
                {
                    if (f.Selected)
                    {
                        parsed_node = parsed_node.Remove(index,node_path.Length);
                        parsed_node = parsed_node.Insert(index,"1");
                    }
                    else
                    {
                        parsed_node = parsed_node.Remove(index,node_path.Length);
                        parsed_node = parsed_node.Insert(index,"0");
                    }
                    continue;
                }

                // Every non-mandatory feature named in the rule must carry an item under the
                // binding-time key.
                if ((binding_time = f.AiItems.GetAi(ITime_name))==null)
                    return "3 Error: Invalid BINDING TIME additional information defined in " + f.Name;

                AiItem temp_ai_item;      
                // Exact type test: only a node whose runtime type is Diagram itself reads its own
                // items; every other node, subclasses included, uses its Diagram's items.
                if (relative_root.GetType()==typeof(Diagram))
                {
                    if ((temp_ai_item = relative_root.AiItems.GetAi(ITime_name))==null)
                        return "3 Error: Invalid BINDING TIME additional information defined in " + relative_root.Name;
                }
                else
                {
                    if ((temp_ai_item = relative_root.Diagram.AiItems.GetAi(ITime_name))==null)
                        return "3 Error: Invalid BINDING TIME additional information defined in " + relative_root.Name;
                }

                int compare = -1;
                // Order compares the feature's current binding-time value with the reference one;
                // -1 is treated as the failure signal.
                if ((compare = binding_time.Order(binding_time.CurrentValue,temp_ai_item.CurrentValue))==-1)
                    return "3 Error: error occurred durring BINDING TIME comparation. ";

                // A positive order lets the selection decide; zero or any other negative result
                // marks the feature 2, undecided, which the operators then carry through.
                if (compare > 0)
                {
                    if (f.Selected)
                    {
                        parsed_node = parsed_node.Remove(index,node_path.Length);
                        parsed_node = parsed_node.Insert(index,"1");
                    }
                    else
                    {
                        parsed_node = parsed_node.Remove(index,node_path.Length);
                        parsed_node = parsed_node.Insert(index,"0");
                    }
                }
                else
                {
                    parsed_node = parsed_node.Remove(index,node_path.Length);
                    parsed_node = parsed_node.Insert(index,"2");
                }
            }//for

            // parsed becomes true once any split entry was seen, even a blank one; a rule made
            // only of operators and brackets yields none and is rejected.
            if (parsed) return EvaluateParsedExpression(parsed_node);
                else return "3 Error: error input expression. ";
        }
        /// <summary>
        /// Reduces one bracket pair per call and recurses: the first ')' with the last '(' before
        /// it is always an innermost pair. For "1&amp;&amp;(0||1)", close is 8 and open is 3, and
        /// the inside "0||1" gives "1". Inserting that at 3 makes "1&amp;&amp;1(0||1)", and
        /// removing six characters from 4 leaves "1&amp;&amp;1".
        /// </summary>
        public string EvaluateParsedExpression(string exp)
        {
            exp = exp.Trim();
            if (exp.Contains(")"))
            {
                int close = exp.IndexOf(")");
                string sstr = exp.Substring(0,close);
                int open = (sstr).LastIndexOf("(");
                // A ')' with no '(' before it cannot be paired.
                if (open==-1)
                    return "3 Error: Invalid BRACKET pairs";
                exp = exp.Insert(open,EvaluateSimpleExpression(sstr.Substring(open+1,sstr.Length-open-1)));
                return EvaluateParsedExpression(exp.Remove(open+1,close-open+1));
            }
            // Once every ')' is consumed, any '(' left is unmatched.
            if (exp.Contains("("))
                return "3 Error: Invalid BRACKET pairs";
            return EvaluateSimpleExpression(exp);
        }
        /// <summary>
        /// Works on bracket-free digit strings; the pass order sets precedence, with negation
        /// tightest and implication loosest. With the default symbols, equivalence must also run
        /// before implication because "=&gt;" is part of "&lt;=&gt;". Each pass checks for a 3
        /// prefix so the first error message is returned unchanged.
        /// </summary>
        public string EvaluateSimpleExpression(string exp)
        {
            //negacija
            exp = EvaluateNegation(exp,this.my_neg);
            if (exp.Trim().StartsWith("3"))
                return exp;
            
            //and
            exp = EvaluateAnd(exp,this.my_and);
            if (exp.Trim().StartsWith("3"))
                return exp;

            //or
            exp = EvaluateOr(exp,this.my_or);
            if (exp.Trim().StartsWith("3"))
                return exp;

            //eq
            exp = EvaluateEq(exp,this.my_eq);
            if (exp.Trim().StartsWith("3"))
                return exp;

            //sledi
            exp = EvaluateImp(exp,this.my_imp);
            
            return exp;
        }
        /// <summary>
        /// Rewrites from the rightmost symbol leftward, so stacked negations resolve inner first:
        /// "--1" becomes "-0" and then "1". A 2 stays 2, and anything other than a digit after the
        /// symbol is an error.
        /// </summary>
        private string EvaluateNegation(string exp,string own_negation)
        {
            exp.Trim();

            if (own_negation=="")
                own_negation = "-";
            int last_negation;

            last_negation =0;
            while((last_negation=exp.LastIndexOf(own_negation))!=-1)
            {
                string sstr = exp.Substring(last_negation+own_negation.Length).Trim();
                if (sstr.StartsWith("0"))
                {
                    exp = exp.Remove(last_negation);
                    exp = exp.Insert(last_negation,"1" + sstr.Substring(1));
                    continue;
                }
                if (sstr.StartsWith("1"))
                {
                    exp = exp.Remove(last_negation);
                    exp = exp.Insert(last_negation,"0" + sstr.Substring(1));
                    continue;
                }
                if (sstr.StartsWith("2"))
                {
                    exp = exp.Remove(last_negation);
                    exp = exp.Insert(last_negation,"2" + sstr.Substring(1));
                    continue;
                }
                else
                    return "3 Error: Invalid NEGATION operators";
            }//while
            return exp;
        }
        /// <summary>
        /// Each pass takes the rightmost operator and the single characters beside it, so chains
        /// fold right to left: "1&amp;&amp;2&amp;&amp;0" gives 2&amp;&amp;0 = 0, then 1&amp;&amp;0
        /// = 0. A 0 on either side wins, then 2, and only 1 with 1 gives 1. A missing operand or a
        /// non-digit neighbour is an error.
        /// </summary>
        private string EvaluateAnd(string exp,string own_and)
        {
            exp.Trim();

            if (own_and=="")
                own_and = "&";

            int last_and = 0;
            string str_after_and = "";
            string str_before_and = "";
            string b4 = "";//char before and
            string af = "";//char after and
            string def = "";
            while((last_and=exp.LastIndexOf(own_and))!=-1)
            {
                str_after_and = exp.Substring(last_and+own_and.Length).Trim();
                str_before_and = exp.Substring(0,last_and).Trim();
                if (str_after_and=="" || str_before_and=="")
                    return "3 Error: Invalid AND operators";
                b4 = str_before_and.Substring(str_before_and.Length-1,1);
                str_before_and = str_before_and.Substring(0,str_before_and.Length-1).Trim();
                af = str_after_and.Substring(0,1);
                str_after_and = str_after_and.Substring(1).Trim();

                if (b4 == "0")
                {
                    def = "0";
                }
                else if (af == "0") 
                {
                    def = "0";
                }
                else if (b4 == "2")
                {
                    def = "2";
                }
                else if (af == "2")
                {
                    def = "2";
                }
                else if (b4 == "1" && af == "1")
                {
                    def = "1";
                }
                else
                    return "3 Error: Invalid AND operators";
                exp = str_before_and + def + str_after_and;
            }//while
            return exp;
        }
        /// <summary>
        /// Dual of EvaluateAnd: a 1 on either side wins, then 2 for an undecided side, and only 0
        /// with 0 gives 0, e.g. "0||2" gives 2 and "2||1" gives 1.
        /// </summary>
        private string EvaluateOr(string exp,string own_or)
        {
            exp.Trim();

            if (own_or=="")
                own_or = "|";

            int last_or = 0;
            string str_after_or = "";
            string str_before_or = "";
            string b4 = "";//char before or
            string af = "";//char after or
            string def = "";
            while((last_or=exp.LastIndexOf(own_or))!=-1)
            {
                str_after_or = exp.Substring(last_or+own_or.Length).Trim();
                str_before_or = exp.Substring(0,last_or).Trim();
                if (str_after_or=="" || str_before_or=="")
                    return "3 Error: Invalid OR operators";
                b4 = str_before_or.Substring(str_before_or.Length-1,1);
                str_before_or = str_before_or.Substring(0,str_before_or.Length-1).Trim();
                af = str_after_or.Substring(0,1);
                str_after_or = str_after_or.Substring(1).Trim();

                if (b4 == "1")
                {
                    def = "1";
                }
                else if (af == "1") 
                {
                    def = "1";
                }
                else if (b4 == "2")
                {
                    def = "2";
                }
                else if (af == "2")
                {
                    def = "2";
                }
                else if (b4 == "0" && af == "0")
                {
                    def = "0";
                }
                else
                    return "3 Error: Invalid OR operators";
                exp = str_before_or + def + str_after_or;
            }//while
            return exp;
        }
        /// <summary>
        /// An undecided side gives 2, and two equal sides give 1. 1 against 0 gives 0, and 2
        /// against 0 gives 2.
        /// </summary>
        private string EvaluateEq(string exp,string own_equivalence)
        {
            exp.Trim();

            if (own_equivalence=="")
                own_equivalence = "<=>";

            int last_eq = 0;
            string str_after_eq = "";
            string str_before_eq = "";
            string b4 = "";//char before <=>
            string af = "";//char after <=>
            string def = "";
            // Rightmost first, so "1<=>0<=>0" evaluates 0<=>0 as 1 and then 1<=>1 as 1.
            while((last_eq=exp.LastIndexOf(own_equivalence))!=-1)
            {
                str_after_eq = exp.Substring(last_eq+own_equivalence.Length).Trim();
                str_before_eq = exp.Substring(0,last_eq).Trim();
                if (str_after_eq=="" || str_before_eq=="")
                    return "3 Error: Invalid EQUIVALENCE operators";
                b4 = str_before_eq.Substring(str_before_eq.Length-1,1);
                str_before_eq = str_before_eq.Substring(0,str_before_eq.Length-1).Trim();
                af = str_after_eq.Substring(0,1);
                str_after_eq = str_after_eq.Substring(1).Trim();

                if (af == "2" || b4 == "2")
                {
                    def = "2";
                }
                else if (b4 == af)
                {
                    def = "1";
                }
                else if (af == "1") 
                {
                    def = "0";
                }
                else if (b4 == "1" && af == "0")
                {
                    def = "0";
                }
                else if (b4 == "2" && af == "0")
                {
                    def = "2";
                }
                else
                    return "3 Error: Invalid EQUIVALENCE operators";
                exp = str_before_eq + def + str_after_eq;
            }//while
            return exp;
        }
        /// <summary>
        /// Only a true left side with a false right side gives 0. A false left side or a true right
        /// side gives 1 before any undecided side is considered, so "0=&gt;2" is 1 and "2=&gt;0" is
        /// 2. Chains group to the right: "1=&gt;0=&gt;0" evaluates 0=&gt;0 as 1, then 1=&gt;1 as 1.
        /// </summary>
        private string EvaluateImp(string exp,string own_implication)
        {
            exp.Trim();

            if (own_implication=="")
                own_implication = "=>";

            int last_imp = 0;
            string str_after_imp = "";
            string str_before_imp = "";
            string b4 = "";//char before=>
            string af = "";//char after=>
            string def = "";
            while((last_imp=exp.LastIndexOf(own_implication))!=-1)
            {
                str_after_imp = exp.Substring(last_imp+own_implication.Length).Trim();
                str_before_imp = exp.Substring(0,last_imp).Trim();
                if (str_after_imp=="" || str_before_imp=="")
                    return "3 Error: Invalid IMPLICATION operators";
                b4 = str_before_imp.Substring(str_before_imp.Length-1,1);
                str_before_imp = str_before_imp.Substring(0,str_before_imp.Length-1).Trim();
                af = str_after_imp.Substring(0,1);
                str_after_imp = str_after_imp.Substring(1).Trim();

                if (b4 == "0")
                {
                    def = "1";
                }
                else if (af == "1") 
                {
                    def = "1";
                }
                else if (b4 == "2")
                {
                    def = "2";
                }
                else if (af == "2")
                {
                    def = "2";
                }
                else if (b4 == "1" && af == "0")
                {
                    def = "0";
                }
                else if (b4 == "2" && af == "0")
                {
                    def = "2";
                }
                else
                    return "3 Error: Invalid IMPLICATION operators";
                exp = str_before_imp + def + str_after_imp;
            }//while
            return exp;
        }
        #endregion
        /// <summary>
        /// Shallow copy: the id, rule text and symbols carry over, and the copy refers to the same
        /// last looked-up feature.
        /// </summary>
        public Expression Clone()
        {
            return (Expression)this.MemberwiseClone();
        }
    }
}
