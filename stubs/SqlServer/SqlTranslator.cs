// Stand-in for Microsoft SQL Server: turns the T-SQL that the program sends into SQLite's dialect.
// It covers only what the program and its schema use: SELECT TOP n, alias=expression in a select
// list, several INSERT/UPDATE/DELETE statements back to back with no separator, user scalar
// functions called as dbo.name(), CREATE FUNCTION ... RETURN (expression), IDENTITY columns, and
// character columns, which compare and sort under the server's collation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public enum TokenKind { Word, String, Number, Symbol, Space, Quoted, Variable }

    public class Token
    {
        public TokenKind Kind;
        public string Text;

        public Token(TokenKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        public bool Is(string word)
        {
            return (Kind == TokenKind.Word || Kind == TokenKind.Symbol) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class Statement
    {
        /// <summary>SELECT, INSERT, UPDATE, DELETE, CREATE, ... : the statement's first word, upper case.</summary>
        public string Verb;
        public string Sql;
        /// <summary>Set for CREATE FUNCTION: the function's name and the T-SQL expression it returns.</summary>
        public string FunctionName;
        public string FunctionBody;
    }

    public static class SqlTranslator
    {
        /// <summary>The server's collation: Chinese order, case-insensitive, trailing spaces ignored.</summary>
        public const string Collation = "Chinese_PRC_CI_AS";
        private static readonly string[] StatementStarts = { "INSERT", "UPDATE", "DELETE", "SELECT", "CREATE", "DROP", "ALTER" };
        private static readonly string[] TextTypes = { "CHAR", "VARCHAR", "NCHAR", "NVARCHAR", "TEXT", "NTEXT" };

        public static List<Token> Tokenize(string sql)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tokens.Add(new Token(TokenKind.Space, sql.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    tokens.Add(new Token(TokenKind.Space, " "));
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                    tokens.Add(new Token(TokenKind.Space, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    int open = i;
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == '\'') { i += 2; continue; }
                            break;
                        }
                        i++;
                    }
                    i = Math.Min(i + 1, sql.Length);
                    tokens.Add(new Token(TokenKind.String, sql.Substring(open, i - open)));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    // SQL Server reads ]] inside brackets as one ] and keeps the name open; here
                    // the first ] closes it.
                    int end = sql.IndexOf(close, i + 1);
                    i = end < 0 ? sql.Length : end + 1;
                    tokens.Add(new Token(TokenKind.Quoted, sql.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$')) i++;
                    tokens.Add(new Token(TokenKind.Word, sql.Substring(start, i - start)));
                }
                else if (c == '@')
                {
                    i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@')) i++;
                    tokens.Add(new Token(TokenKind.Variable, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < sql.Length && (sql[i] == 'e' || sql[i] == 'E'))
                    {
                        i++;
                        if (i < sql.Length && (sql[i] == '+' || sql[i] == '-')) i++;
                        while (i < sql.Length && char.IsDigit(sql[i])) i++;
                    }
                    tokens.Add(new Token(TokenKind.Number, sql.Substring(start, i - start)));
                }
                else
                {
                    string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                    if (two == "!=" || two == "<>" || two == "<=" || two == ">=" || two == "||")
                    {
                        i += 2;
                        tokens.Add(new Token(TokenKind.Symbol, two));
                    }
                    else
                    {
                        i++;
                        tokens.Add(new Token(TokenKind.Symbol, c.ToString()));
                    }
                }
            }
            return tokens;
        }

        /// <summary>Splits a script into batches at lines that hold only GO.</summary>
        public static List<string> SplitScript(string script)
        {
            List<string> batches = new List<string>();
            StringBuilder current = new StringBuilder();
            foreach (string line in script.Replace("\r\n", "\n").Split('\n'))
            {
                // sqlcmd also takes GO followed by a repeat count, such as GO 5; here such a line
                // stays in the batch as text.
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                {
                    batches.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(line).Append('\n');
                }
            }
            batches.Add(current.ToString());
            return batches.Where(b => b.Trim().Length > 0).ToList();
        }

        /// <summary>
        /// Splits a batch into statements and turns each into SQLite's dialect. functions maps a
        /// user function's name (lower case, without the schema) to its T-SQL expression.
        /// </summary>
        public static List<Statement> Translate(string batch, IDictionary<string, string> functions)
        {
            List<Statement> result = new List<Statement>();
            foreach (List<Token> tokens in SplitStatements(Tokenize(batch)))
            {
                Token first = tokens.First(t => t.Kind != TokenKind.Space);
                Statement statement = new Statement { Verb = first.Text.ToUpperInvariant() };
                if (first.Is("CREATE") && NextWord(tokens, tokens.IndexOf(first)) is Token kind && kind.Is("FUNCTION"))
                {
                    ReadFunction(tokens, statement);
                    result.Add(statement);
                    continue;
                }
                List<Token> translated = ReplaceFunctions(tokens, functions);
                if (first.Is("CREATE") && NextWord(translated, translated.IndexOf(translated.First(t => t.Kind != TokenKind.Space))) is Token table && table.Is("TABLE"))
                {
                    translated = TranslateCreateTable(translated);
                }
                if (first.Is("SELECT"))
                {
                    translated = TranslateSelect(translated);
                }
                statement.Sql = string.Concat(translated.Select(t => t.Text));
                result.Add(statement);
            }
            return result;
        }

        private static Token NextWord(List<Token> tokens, int index)
        {
            for (int i = index + 1; i < tokens.Count; i++)
            {
                if (tokens[i].Kind != TokenKind.Space) return tokens[i];
            }
            return null;
        }

        private static List<List<Token>> SplitStatements(List<Token> tokens)
        {
            List<List<Token>> statements = new List<List<Token>>();
            List<Token> current = new List<Token>();
            int depth = 0;
            Token firstWord = null;
            Token previous = null;
            bool insideFunction = false;
            foreach (Token token in tokens)
            {
                if (token.Is("(")) depth++;
                if (token.Is(")")) depth--;
                bool boundary = false;
                if (token.Is(";") && depth == 0 && !insideFunction)
                {
                    Flush(statements, ref current);
                    firstWord = null;
                    previous = null;
                    continue;
                }
                // SQL Server splits statements by its grammar; here a new one starts only at a
                // StatementStarts word outside parentheses, so SET a=1 SET b=2 stays one
                // statement.
                if (depth == 0 && firstWord != null && !insideFunction && token.Kind == TokenKind.Word
                    && StatementStarts.Any(s => token.Is(s)))
                {
                    // A SELECT continues an INSERT ... SELECT or a UNION; any other start word
                    // begins a new statement.
                    boundary = !(token.Is("SELECT") && (firstWord.Is("INSERT") || (previous != null
                        && (previous.Is("UNION") || previous.Is("ALL") || previous.Is("EXCEPT") || previous.Is("INTERSECT")))));
                }
                if (boundary)
                {
                    Flush(statements, ref current);
                    firstWord = null;
                }
                current.Add(token);
                if (token.Kind != TokenKind.Space)
                {
                    if (firstWord == null)
                    {
                        firstWord = token;
                    }
                    else if (firstWord.Is("CREATE") && previous != null && previous.Is("CREATE") && token.Is("FUNCTION"))
                    {
                        // From here on, semicolons and start words no longer split, so the rest of
                        // the batch joins the function; SQL Server itself requires CREATE FUNCTION
                        // to be alone in its batch.
                        insideFunction = true;
                    }
                    previous = token;
                }
            }
            Flush(statements, ref current);
            return statements;
        }

        private static void Flush(List<List<Token>> statements, ref List<Token> current)
        {
            if (current.Any(t => t.Kind != TokenKind.Space))
            {
                statements.Add(current);
            }
            current = new List<Token>();
        }

        /// <summary>CREATE FUNCTION [dbo.]name() RETURNS type AS BEGIN RETURN expression END</summary>
        private static void ReadFunction(List<Token> tokens, Statement statement)
        {
            List<Token> words = tokens.Where(t => t.Kind != TokenKind.Space).ToList();
            int nameAt = 2;
            if (words.Count > 4 && words[3].Is("."))
            {
                nameAt = 4;
            }
            statement.FunctionName = Unquote(words[nameAt].Text).ToLowerInvariant();
            // The text between the first RETURN and the last END becomes the body; SQL Server
            // functions may also take parameters and hold several statements, which this reading
            // does not keep.
            int returnAt = tokens.FindIndex(t => t.Is("RETURN"));
            int endAt = tokens.FindLastIndex(t => t.Is("END"));
            if (returnAt < 0 || endAt < returnAt)
            {
                throw new FormatException("CREATE FUNCTION needs a body of the form BEGIN RETURN expression END.");
            }
            statement.FunctionBody = string.Concat(tokens.Skip(returnAt + 1).Take(endAt - returnAt - 1).Select(t => t.Text)).Trim();
        }

        private static string Unquote(string name)
        {
            return name.TrimStart('[', '"').TrimEnd(']', '"');
        }

        /// <summary>dbo.name() becomes the function's expression, in parentheses.</summary>
        private static List<Token> ReplaceFunctions(List<Token> tokens, IDictionary<string, string> functions)
        {
            List<Token> result = new List<Token>();
            for (int i = 0; i < tokens.Count; i++)
            {
                // Only schema-qualified calls with empty parentheses are replaced, by pasting the
                // expression in place; SQL Server would call the stored function and also accept
                // arguments.
                if (i + 4 < tokens.Count && tokens[i].Kind != TokenKind.Space && tokens[i + 1].Is(".")
                    && tokens[i + 3].Is("(") && tokens[i + 4].Is(")") && functions != null
                    && functions.TryGetValue(Unquote(tokens[i + 2].Text).ToLowerInvariant(), out string body))
                {
                    result.Add(new Token(TokenKind.Symbol, "("));
                    result.AddRange(ReplaceFunctions(Tokenize(body), functions));
                    result.Add(new Token(TokenKind.Symbol, ")"));
                    i += 4;
                    continue;
                }
                result.Add(tokens[i]);
            }
            return result;
        }

        /// <summary>
        /// In each column definition, "type IDENTITY(seed, step)" becomes "INTEGER PRIMARY KEY
        /// AUTOINCREMENT" (a PRIMARY KEY later in the definition is dropped), and a character
        /// type gets the server's collation.
        /// </summary>
        private static List<Token> TranslateCreateTable(List<Token> tokens)
        {
            int open = tokens.FindIndex(t => t.Is("("));
            List<Token> result = tokens.Take(open + 1).ToList();
            List<Token> definition = new List<Token>();
            int depth = 0;
            for (int i = open + 1; i < tokens.Count; i++)
            {
                if (tokens[i].Is("(")) depth++;
                if (tokens[i].Is(")")) depth--;
                if (depth < 0 || (depth == 0 && tokens[i].Is(",")))
                {
                    result.AddRange(TranslateColumn(definition));
                    definition = new List<Token>();
                    if (depth < 0)
                    {
                        result.AddRange(tokens.Skip(i));
                        break;
                    }
                    result.Add(tokens[i]);
                    continue;
                }
                definition.Add(tokens[i]);
            }
            return result;
        }

        private static List<Token> TranslateColumn(List<Token> definition)
        {
            List<Token> result = new List<Token>(definition);
            List<Token> words = result.Where(t => t.Kind != TokenKind.Space).ToList();
            if (words.Count < 2 || new[] { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK" }.Any(k => words[0].Is(k)))
            {
                return result;
            }
            int typeAt = result.IndexOf(words[1]);
            int typeEnd = TypeEnd(result, typeAt);
            int identity = result.FindIndex(t => t.Is("IDENTITY"));
            if (identity >= 0)
            {
                int end = TypeEnd(result, identity);
                int primary = result.FindIndex(end, t => t.Is("PRIMARY"));
                if (primary >= 0)
                {
                    result.RemoveRange(primary, result.FindIndex(primary, t => t.Is("KEY")) - primary + 1);
                }
                result.RemoveRange(typeAt, end - typeAt);
                // IDENTITY's seed and step are dropped: SQLite numbers from 1 upward by 1, where
                // SQL Server starts at the seed and adds the step, and the declared type becomes
                // INTEGER.
                result.Insert(typeAt, new Token(TokenKind.Word, "INTEGER PRIMARY KEY AUTOINCREMENT"));
            }
            else if (TextTypes.Any(t => words[1].Is(t)))
            {
                result.Insert(typeEnd, new Token(TokenKind.Word, " COLLATE " + Collation));
            }
            return result;
        }

        /// <summary>The index after a word and its optional parenthesised arguments.</summary>
        private static int TypeEnd(List<Token> tokens, int at)
        {
            int next = SkipSpace(tokens, at + 1);
            if (next < tokens.Count && tokens[next].Is("("))
            {
                return tokens.FindIndex(next, t => t.Is(")")) + 1;
            }
            return at + 1;
        }

        /// <summary>SELECT TOP n becomes a LIMIT n at the end; alias=expression becomes expression AS alias.</summary>
        private static List<Token> TranslateSelect(List<Token> tokens)
        {
            List<Token> result = new List<Token>(tokens);
            int selectAt = result.FindIndex(t => t.Is("SELECT"));
            int at = selectAt + 1;
            string limit = null;
            int distinctOrTop = SkipSpace(result, at);
            if (distinctOrTop < result.Count && result[distinctOrTop].Is("DISTINCT"))
            {
                at = distinctOrTop + 1;
                distinctOrTop = SkipSpace(result, at);
            }
            // PERCENT and WITH TIES, which SQL Server accepts after TOP n, are left in the select
            // list.
            if (distinctOrTop < result.Count && result[distinctOrTop].Is("TOP"))
            {
                int countAt = SkipSpace(result, distinctOrTop + 1);
                int endAt = countAt + 1;
                if (result[countAt].Is("("))
                {
                    endAt = result.FindIndex(countAt, t => t.Is(")")) + 1;
                }
                limit = string.Concat(result.Skip(countAt).Take(endAt - countAt).Select(t => t.Text));
                result.RemoveRange(distinctOrTop, endAt - distinctOrTop);
            }

            // The select list runs from here to FROM at depth 0 (or to the end).
            int depth = 0;
            int listEnd = result.Count;
            for (int i = at; i < result.Count; i++)
            {
                if (result[i].Is("(")) depth++;
                if (result[i].Is(")")) depth--;
                if (depth == 0 && (result[i].Is("FROM") || result[i].Is("WHERE") || result[i].Is("ORDER") || result[i].Is("GROUP")))
                {
                    listEnd = i;
                    break;
                }
            }
            List<List<Token>> items = new List<List<Token>> { new List<Token>() };
            depth = 0;
            for (int i = at; i < listEnd; i++)
            {
                if (result[i].Is("(")) depth++;
                if (result[i].Is(")")) depth--;
                if (result[i].Is(",") && depth == 0)
                {
                    items.Add(new List<Token>());
                    continue;
                }
                items[items.Count - 1].Add(result[i]);
            }
            List<Token> list = new List<Token>();
            foreach (List<Token> item in items)
            {
                if (list.Count > 0) list.Add(new Token(TokenKind.Symbol, ","));
                List<Token> words = item.Where(t => t.Kind != TokenKind.Space).ToList();
                if (words.Count > 2 && (words[0].Kind == TokenKind.Word || words[0].Kind == TokenKind.Quoted) && words[1].Is("="))
                {
                    int equalsAt = item.IndexOf(words[1]);
                    list.Add(new Token(TokenKind.Space, " "));
                    list.AddRange(item.Skip(equalsAt + 1));
                    list.Add(new Token(TokenKind.Word, " AS " + words[0].Text + " "));
                }
                else
                {
                    list.AddRange(item);
                }
            }
            result.RemoveRange(at, listEnd - at);
            result.InsertRange(at, list);
            if (limit != null)
            {
                // Only the statement's first SELECT is rewritten, and its LIMIT goes after
                // everything, including any UNION; SQL Server applies each TOP to its own SELECT.
                result.Add(new Token(TokenKind.Word, " LIMIT " + limit));
            }
            return result;
        }

        private static int SkipSpace(List<Token> tokens, int index)
        {
            while (index < tokens.Count && tokens[index].Kind == TokenKind.Space) index++;
            return index;
        }
    }
}
