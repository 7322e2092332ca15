/*
 * Checks pieces of the PHP script that CodeGenerator writes, with no window involved. Each test
 * hangs elements and rules under the shared m_Form node and then calls Generate. It looks for
 * fragments of the script with Contains rather than comparing the whole text, so the rest of the
 * script may change without breaking these tests.
 */
using Tree;
using Xunit;

namespace HTMLQuickFormPilot.Tests
{
	/// <summary>
	/// The shapes of rule code, group separators and quoting that CodeGenerator writes.
	/// </summary>
	public class CodeGeneratorTests
	{
		/// <summary>
		/// xUnit makes a new instance of this class for each test, so every test starts from its
		/// own empty form frmForm1 under a root that holds no data.
		/// </summary>
		private readonly INode<FormElement> m_Form = NodeTree<FormElement>.NewTree().Root.AddChild(new QuickForm("frmForm1"));

		public CodeGeneratorTests()
		{
			// Program settings are static and shared between tests; the generated text depends on
			// them, so they are reset before each test runs.
			TestSettings.Reset();
		}

		private string Generate()
		{
			// GenerateCode has to run before Code is read; its result is ignored here.
			CodeGenerator generator = new CodeGenerator(m_Form);
			generator.GenerateCode();
			return generator.Code;
		}

		[Fact]
		public void GroupRulesGoIntoAFieldMapOrAGroupRuleWithItsCount()
		{
			INode<FormElement> group = m_Form.AddChild(new Group("grpName"));
			INode<FormElement> first = group.AddChild(new TextField("first"));
			first.AddChild(new RuleRequired());
			RuleMinLength min = new RuleMinLength();
			min.MinLength = 2;
			first.AddChild(min);
			group.AddChild(new TextField("last")).AddChild(new RuleLettersOnly());
			group.AddChild(new Select("title"));
			// Email suits the two text fields but not the select; Regex suits nothing here once
			// the group holds only a check box.
			group.AddChild(new RuleEmail());
			INode<FormElement> boxes = m_Form.AddChild(new Group("grpBoxes"));
			boxes.AddChild(new CheckBox("chckAgree"));
			boxes.AddChild(new RuleRegex());

			// The expected text sets the order. The email rule comes first as a group rule; its
			// last argument, 2, counts the group's text fields, because the select is left out.
			// Then one group rule holds an array keyed by field name: the two rules of first, then
			// the one rule of last.
			string sCode = Generate();
			Assert.Contains("$form->addGroupRule('grpName','Please enter a valid email address','email',2);\r\n" +
				"$form->addGroupRule('grpName',array('first' => array(array('Please correct','required'),\r\n" +
				"array('Please correct','minlength', '2')),\r\n" +
				"'last' => array(array('Please enter only letters','lettersonly'))", sCode);
			// No rule in grpBoxes applies to its element, so nothing is written for that group.
			// Every rule here hangs under a group or a group member, so no plain addRule appears
			// anywhere.
			Assert.DoesNotContain("addGroupRule('grpBoxes'", sCode);
			Assert.DoesNotContain("$form->addRule", sCode);
		}

		/// <summary>
		/// The value 7 matches no named separator, and the test expects it to be written as an
		/// empty string.
		/// </summary>
		[Theory]
		[InlineData(ElementSeparator.br, "<br />")]
		[InlineData(ElementSeparator.nbsp, "&nbsp;&nbsp;")]
		[InlineData((ElementSeparator)7, "")]
		public void GroupSeparatorIsWrittenAsMarkup(ElementSeparator separator, string sMarkup)
		{
			Group group = new Group("grpName");
			group.ElementsSeparator = separator;
			m_Form.AddChild(group);
			Assert.Contains("$form->addGroup($grp_grpName,'grpName','','" + sMarkup + "');", Generate());
		}

		[Fact]
		public void QuotesInTextsAreEscaped()
		{
			TextField field = new TextField("txtName");
			field.Title = "It's \"x\"";
			RuleRequired required = new RuleRequired();
			required.Message = "Don't";
			m_Form.AddChild(field).AddChild(required);
			Select select = new Select("slctCity");
			select.Options.Add(new SelectOption { ID = "o'k", Value = "$price" });
			m_Form.AddChild(select);
			m_Form.AddChild(new HTML("<a href=\"x\">Don't</a>"));
			Group group = new Group("grpName");
			group.Title = "Who's there";
			m_Form.AddChild(group);
			// Single quotes become backslash and quote in titles, rule messages, option keys, HTML
			// and group titles, because each is written inside a single-quoted PHP string. Double
			// quotes and the dollar sign are left as they are, since PHP takes them literally in
			// such strings.
			string sCode = Generate();
			Assert.Contains("$form->addElement('text','txtName','It\\'s \"x\"',", sCode);
			Assert.Contains("$form->addRule('txtName','Don\\'t','required');", sCode);
			Assert.Contains("array ('o\\'k'=>'$price')", sCode);
			Assert.Contains("$form->addElement('html','<a href=\"x\">Don\\'t</a>');", sCode);
			Assert.Contains("$form->addGroup($grp_grpName,'grpName','Who\\'s there',", sCode);
		}
	}
}
