// Stand-in for the CodeSmith template engine's compiler: turns a C# template file into a template class and compiles
// it in memory with the C# compiler. A template is text with directives <%@ CodeTemplate Language="C#" %> and
// <%@ Property Name=".." Type=".." Default=".." %>, code blocks <% .. %>, expressions <%= .. %> and comments <%-- --%>.
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.CSharp;

namespace CodeSmith.Engine
{
    public partial class CodeTemplateCompiler
    {
        private static readonly Regex Block = new Regex("<%(--.*?--|@.*?|=.*?|.*?)%>", RegexOptions.Singleline);
        private static readonly Regex Attribute = new Regex("(\\w+)\\s*=\\s*\"([^\"]*)\"");
        private readonly string file;
        private CompilerResults results;

        public CodeTemplateCompiler(string file)
        {
            this.file = file;
        }

        /// <summary>The errors of the last Compile; empty when it succeeded.</summary>
        public CompilerErrorCollection Errors
        {
            get { return results == null ? new CompilerErrorCollection() : results.Errors; }
        }

        public void Compile()
        {
            string template = File.ReadAllText(file);
            StringBuilder members = new StringBuilder();
            StringBuilder render = new StringBuilder();
            int at = 0;
            foreach (Match block in Block.Matches(template))
            {
                Literal(render, template.Substring(at, block.Index - at));
                at = block.Index + block.Length;
                string body = block.Groups[1].Value;
                if (body.StartsWith("--"))
                {
                    continue;
                }
                if (body.StartsWith("@"))
                {
                    Directive(members, body.Substring(1).Trim());
                }
                else if (body.StartsWith("="))
                {
                    render.Append("writer.Write(").Append(body.Substring(1)).AppendLine(");");
                }
                else
                {
                    render.AppendLine(body);
                }
            }
            Literal(render, template.Substring(at));
            // A <script runat="template"> block is written out as literal text here, whereas
            // CodeSmith compiles its code into the template class.
            string source = "using System;\nusing System.IO;\npublic class GeneratedTemplate : CodeSmith.Engine.CodeTemplate\n{\n" + members
                + "public override void Render(TextWriter writer)\n{\n" + render + "}\n}\n";
            CompilerParameters options = new CompilerParameters(new string[] { "System.dll", "System.Data.dll", "System.Xml.dll", typeof(CodeTemplate).Assembly.Location });
            options.GenerateInMemory = true;
            using (CSharpCodeProvider provider = new CSharpCodeProvider())
            {
                results = provider.CompileAssemblyFromSource(options, source);
            }
        }

        /// <summary>A new instance of the compiled template.</summary>
        public CodeTemplate CreateInstance()
        {
            return (CodeTemplate)Activator.CreateInstance(results.CompiledAssembly.GetType("GeneratedTemplate"));
        }

        private static void Literal(StringBuilder render, string text)
        {
            if (text.Length != 0)
            {
                render.Append("writer.Write(@\"").Append(text.Replace("\"", "\"\"")).AppendLine("\");");
            }
        }

        private static void Directive(StringBuilder members, string directive)
        {
            // Every other directive is skipped, so Language, Assembly and Import change nothing
            // here, unlike CodeSmith, which uses them to pick the language, reference assemblies
            // and add namespaces.
            if (!directive.StartsWith("Property", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            string name = null, type = "System.String", value = null;
            foreach (Match attribute in Attribute.Matches(directive))
            {
                switch (attribute.Groups[1].Value.ToLower())
                {
                    case "name": name = attribute.Groups[2].Value; break;
                    case "type": type = attribute.Groups[2].Value; break;
                    case "default": value = attribute.Groups[2].Value; break;
                }
            }
            members.Append("public ").Append(type).Append(' ').Append(name).Append(" { get; set; }");
            if (value != null)
            {
                members.Append(" = (").Append(type).Append(")System.ComponentModel.TypeDescriptor.GetConverter(typeof(").Append(type)
                    .Append(")).ConvertFromInvariantString(@\"").Append(value.Replace("\"", "\"\"")).Append("\");");
            }
            members.AppendLine();
        }
    }
}
