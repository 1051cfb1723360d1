/*
 * Evaluates arithmetic text with +, -, *, /, ^, brackets, named variables and the functions max,
 * min, sin and cos by repeated regex rewriting. GetResult reduces the innermost bracketed groups
 * and function calls first, writes each result back into the text as an invariant-culture number,
 * and recurses until no brackets remain. getOperations then folds one binary operation at a time
 * in precedence order, and getSubOpera computes each one. Variables registered through AddValue
 * are looked up by exact name, and a name never registered counts as 0.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System;

namespace Common
{
    public class ExpressionParser
    {
        /// <summary>
        /// Variable values by exact name, read by getParmValue; AddValue overwrites an existing key
        /// instead of throwing.
        /// </summary>
        private Dictionary<string, float> values;
        /// <summary>
        /// Matches one innermost bracket pair with no brackets inside it, together with any word
        /// characters just before it, so "max(2,3)" is taken whole and "(3+4)" alone.
        /// </summary>
        private string getUnit = @"\w*(?'Open'\()[^\(\)]+(?'-Open'\))(?(Open)(?!))";
        /// <summary>
        /// Finds an operator that has an operand, optionally negative, on both sides; the first
        /// match decides which operation getSubOpera runs.
        /// </summary>
        private string getOperater = @"(?<=[\-]*\w+)[\+\-\*\/\^](?=[\-]*\w+)";
        private string getFun = @"[^\(\)]+(?=\()";
        /// <summary>
        /// getPow, getMul and getAdd each match one binary operation on two operands made of
        /// digits, letters, dots or commas, each with an optional leading minus; getOperations
        /// tries them in this order to get precedence.
        /// </summary>
        private string getPow = @"[\-]*[0-9,A-Z,a-z,\.]+[\^][\-]*[0-9,A-Z,a-z,\.]+";
        private string getMul = @"[\-]*[0-9,A-Z,a-z,\.]+[\*\/][\-]*[0-9,A-Z,a-z,\.]+";
        private string getAdd = @"[\-]*[a-z,A-Z,0-9,\.]+[\+\-][\-]*[a-z,A-Z,0-9,\.]+";
        //取算数运算符的参数
        private string getOparaParams = @"[\-]*[a-z,A-Z,0-9,\.]+(?=[\+\-\*\/\^])|(?<=[\+\-\\*\/\^])[\-]*[a-z,A-Z,0-9,\.]+";
        /// <summary>
        /// Anchored at both ends, so only a whole optional-minus decimal like "-2.5" counts; "2e3"
        /// and ".5" do not.
        /// </summary>
        private string getIsNumber = @"^\-?[0-9]+(\.[0-9]*)?$";
        /// <summary>
        /// Greedy, so it strips only the outermost pair: "(3+4)" gives "3+4".
        /// </summary>
        private string removeSign = @"(?<=\().+(?=\))";
        private string getIsFun = @"^\w+\([^\(\)]+\)$";//是否是函数
        private string getFunParms = @"[^\(\),]+(?=,)|(?<=,)[^\(\),]+|(?<=\()[^,]+(?=\))";//取参数列表中的数字
        public ExpressionParser()
        {
            this.values = new Dictionary<string, float>();
        }
        public void AddValue(string key, float value)
        {
            if (this.values.ContainsKey(key))
            {
                this.values[key] = value;
            }
            else
            {
                this.values.Add(key, value);
            }
        }
        /// <summary>
        /// Example: "2*(3+4)" has one group "(3+4)", which is unwrapped and reduced to 7; the text
        /// becomes "2*7", the recursive call finds no group, and getOperations gives 14. Nested
        /// groups peel from the inside out, one level per recursion.
        /// </summary>
        public float GetResult(string expression)
        {
            if (IsNumber(expression))
            {
                return float.Parse(expression, CultureInfo.InvariantCulture);
            }
            // Only a call whose arguments contain no brackets is matched here; nested calls are
            // reduced by the group loop below first.
            if (IsFun(expression))
            {
                return GetFunResult(expression);
            }
            MatchCollection matchs = Regex.Matches(expression, this.getUnit);
            if (matchs.Count > 0)
            {
                for (int i = 0; i < matchs.Count; i++)
                {
                    string blockMsg = matchs[i].Value;
                    float result;
                    // A function call keeps its brackets so the recursive call sees it as a call;
                    // a bare group loses them and is evaluated as plain arithmetic.
                    if (!this.IsFun(blockMsg))
                    {
                        //如果不是函数则去掉括号
                        MatchCollection repMatch = Regex.Matches(blockMsg, this.removeSign);
                        string exp = blockMsg;
                        if (repMatch.Count > 0)
                        {
                            exp = repMatch[0] + "";
                        }
                        result = GetResult(exp);
                    }
                    else
                    {
                        result = GetResult(blockMsg);
                    }
                    // String.Replace swaps every copy of the group, so a later identical match
                    // finds nothing left to replace.
                    expression = expression.Replace(blockMsg, result.ToString(CultureInfo.InvariantCulture));

                }
                return GetResult(expression);
            }
            return getOperations(expression);
        }
        /// <summary>
        /// Reduces one operation per call and recurses on the rewritten text: powers first, then
        /// the leftmost * or /, then the leftmost + or -, so "2+3*4" becomes "2+12" and then 14,
        /// and "8/2*2" becomes "4*2" and then 8.
        /// </summary>
        private float getOperations(string expression)
        {
            if (this.IsNumber(expression))
            {
                return float.Parse(expression, CultureInfo.InvariantCulture);
            }
            MatchCollection matchs;
            matchs = Regex.Matches(expression, this.getPow);
            if (matchs.Count > 0)
            {
                string subExpression = matchs[0] + "";
                float subResult = this.getSubOpera(subExpression);
                // Splices the result in by index rather than Replace so only this occurrence
                // changes.
                expression = expression.Substring(0, matchs[0].Index) + subResult.ToString(CultureInfo.InvariantCulture) + expression.Substring(matchs[0].Index + subExpression.Length);
                return this.getOperations(expression);
            }
            matchs = Regex.Matches(expression, this.getMul);
            if (matchs.Count > 0)
            {
                string subExpression = matchs[0] + "";
                float subResult = this.getSubOpera(subExpression);
                expression = expression.Substring(0, matchs[0].Index) + subResult.ToString(CultureInfo.InvariantCulture) + expression.Substring(matchs[0].Index + subExpression.Length);
                return this.getOperations(expression);
            }
            matchs = Regex.Matches(expression, this.getAdd);
            if (matchs.Count > 0)
            {
                string subExpression = matchs[0] + "";
                float subResult = this.getSubOpera(subExpression);
                expression = expression.Substring(0, matchs[0].Index) + subResult.ToString(CultureInfo.InvariantCulture) + expression.Substring(matchs[0].Index + subExpression.Length);
                return this.getOperations(expression);
            }
            // Reached when no operator pattern matches, for example a variable name alone, which
            // reads as its value (0 when unknown).
            return this.getParmValue(expression);
        }
        /// <summary>
        /// Computes a single "a op b" text taken from getPow, getMul or getAdd. It returns 0 when
        /// no operator or fewer than two operands are found, and division by zero also yields 0
        /// rather than infinity.
        /// </summary>
        private float getSubOpera(string expression)
        {
            if (IsNumber(expression))
            {
                return float.Parse(expression, CultureInfo.InvariantCulture);
            }
            string operater;
            MatchCollection matchs = Regex.Matches(expression, this.getOperater);
            if (matchs.Count > 0)
            {
                operater = matchs[0] + "";
            }
            else
            {
                return 0f;
            }
            matchs = Regex.Matches(expression, this.getOparaParams);
            float[] parms = new float[2];
            if (matchs.Count > 1)
            {
                // Operands may be numbers or variable names; getParmValue resolves both.
                parms[0] = this.getParmValue(matchs[0].Value);
                parms[1] = this.getParmValue(matchs[1].Value);
                float result = 0f;
                if (operater == "+")
                {
                    result = parms[0] + parms[1];
                }
                else if (operater == "-")
                {
                    result = parms[0] - parms[1];
                }
                else if (operater == "*")
                {
                    result = parms[0] * parms[1];
                }
                else if (operater == "/")
                {
                    if (parms[1] != 0f)
                    {
                        result = parms[0] / parms[1];
                    }
                    else
                    {
                        result = 0f;
                    }
                }
                else if (operater == "^")
                {
                    result = (float)Math.Pow((double)parms[0], (double)parms[1]);
                }
                return result;
            }
            return 0f;
        }

        private bool IsNumber(string expression)
        {
            if (Regex.Matches(expression, this.getIsNumber).Count > 0)
            {
                return true;
            }
            return false;
        }

        private float getParmValue(string expression)
        {
            if (IsNumber(expression))
            {
                return float.Parse(expression.ToString() + "", CultureInfo.InvariantCulture);
            }
            if (this.values.ContainsKey(expression))
            {
                return this.values[expression];
            }
            return 0f;
        }

        private bool IsFun(string expression)
        {
            if (Regex.Matches(expression, this.getIsFun).Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Each argument is reduced as an operation, so max(2+3,1) gives 5; bracketed groups inside
        /// the arguments are reduced by GetResult before this runs.
        /// </summary>
        private float GetFunResult(string expression)
        {
            string funName = "";
            MatchCollection match = Regex.Matches(expression, this.getFun);
            if (match.Count > 0)
            {
                funName = match[0] + "";
                List<float> pList = new List<float>();
                match = Regex.Matches(expression, this.getFunParms);
                if (match.Count > 0)
                {
                    for (int i = 0; i < match.Count; i++)
                    {
                        pList.Add(this.getOperations(match[i].Value));
                    }
                    return GetFunRealResult(funName, pList);
                }
                return 0f;

            }
            return 0f;
        }

        /// <summary>
        /// Matches the name case-insensitively; an unrecognised name gives 0.
        /// </summary>
        private float GetFunRealResult(string funName, List<float> parms)
        {
            float result = 0f;
            switch (funName.ToLower())
            {
                case "max":
                    result = GetMax(parms);
                    break;
                case "min":
                    result = GetMin(parms);
                    break;
                case "sin":
                    result = GetSin(parms);
                    break;
                case "cos":
                    result = GetCos(parms);
                    break;
            }
            return result;
        }
        /// <summary>
        /// parms always has at least one entry here, because GetFunResult calls this only after
        /// getFunParms matched; the loop rechecks index 0, which does not change the result.
        /// </summary>
        private float GetMax(List<float> parms)
        {
            float r = parms[0];
            if (parms.Count > 1)
            {
                for (int i = 0; i < parms.Count; i++)
                {
                    if (parms[i] > r)
                    {
                        r = parms[i];
                    }
                }
                return r;
            }
            return r;
        }

        private float GetMin(List<float> parms)
        {
            float r = parms[0];
            if (parms.Count > 1)
            {
                for (int i = 0; i < parms.Count; i++)
                {
                    if (parms[i] < r)
                    {
                        r = parms[i];
                    }
                }
                return r;
            }
            return r;
        }
        /// <summary>
        /// Uses only the first argument, taken as radians.
        /// </summary>
        private float GetSin(List<float> parms)
        {
            return (float)Math.Sin(parms[0]);
        }
        private float GetCos(List<float> parms)
        {
            return (float)Math.Cos(parms[0]);
        }

    }
}
