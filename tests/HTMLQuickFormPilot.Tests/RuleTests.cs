/*
 * Checks, without opening a window, when fields and rules count as valid and which rule types each
 * field kind accepts. Then, through a Designer, it checks that a repeated non-empty field name
 * blocks the generated code, while empty names may repeat.
 */
using System;
using System.Linq;
using Tree;
using Xunit;

namespace HTMLQuickFormPilot.Tests
{
	/// <summary>
	/// The checks that decide whether elements are valid, which rules they take and whether
	/// their names may stand together.
	/// </summary>
	public class RuleTests
	{
		public RuleTests()
		{
			TestSettings.Reset();
		}

		/// <summary>
		/// An underscore and a non-ASCII letter pass, while a leading digit, a hyphen or an empty
		/// name fail. For all five cases the name match and the overall validity agree.
		/// </summary>
		[Theory]
		[InlineData("my_field", true, true)]
		[InlineData("_x\u00e9", true, true)]
		[InlineData("1abc", false, false)]
		[InlineData("a-b", false, false)]
		[InlineData("", false, false)]
		public void FieldNamesMustBeOneIdentifier(string sName, bool bMatches, bool bValid)
		{
			TextField field = new TextField(sName);
			Assert.Equal(bMatches, field.FieldNameMatches());
			Assert.Equal(bValid, field.IsValidElement());
		}

		[Fact]
		public void ElementsWithoutANeedForANameAreValidWithout()
		{
			// A Header may have no name, but any name it does have must still be valid. The Radio
			// here, with an empty last argument, is expected to be invalid.
			Assert.True(new Header("", "Text").IsValidElement());
			Assert.False(new Header("1abc", "Text").IsValidElement());
			Assert.True(new HTML("<hr />").IsValidElement());
			Assert.False(new Radio("", "Text", "").IsValidElement());
		}

		[Fact]
		public void RulesAreValidAsCreatedUntilASettingIsOutOfRange()
		{
			// RuleRegex is left out of this list because a default one has no pattern and is
			// checked as invalid below.
			foreach (FormRule rule in new FormRule[] { new RuleRequired(), new RuleMinLength(), new RuleMaxLength(), new RuleRangeLength(), new RuleEmail(), new RuleEmailOrBlank(), new RuleLettersOnly(), new RuleAlphanumeric(), new RuleNumeric() })
			{
				Assert.True(rule.IsValidElement(), rule.ToString());
			}
			Assert.False(new FormRule().IsValidElement());
			// A negative minimum and a zero maximum are invalid, and 1 is a maximum that passes.
			Assert.False(new RuleMinLength { MinLength = -1 }.IsValidElement());
			Assert.False(new RuleMaxLength { MaxLength = 0 }.IsValidElement());
			Assert.True(new RuleMaxLength { MaxLength = 1 }.IsValidElement());
			Assert.False(new RuleRangeLength { MaxLength = 0 }.IsValidElement());
			Assert.False(new RuleRegex().IsValidElement());
			Assert.True(new RuleRegex { Regex = "/^a/" }.IsValidElement());
		}

		/// <summary>
		/// All ten rule types, RuleRegex included, which EachKindAcceptsItsRules filters through
		/// AcceptRule.
		/// </summary>
		private static readonly Type[] s_AllRules = { typeof(RuleRequired), typeof(RuleMinLength), typeof(RuleMaxLength), typeof(RuleRangeLength), typeof(RuleRegex), typeof(RuleEmail), typeof(RuleEmailOrBlank), typeof(RuleLettersOnly), typeof(RuleAlphanumeric), typeof(RuleNumeric) };

		[Theory]
		[InlineData(typeof(TextField), 10)]
		[InlineData(typeof(TextArea), 10)]
		[InlineData(typeof(Password), 10)]
		[InlineData(typeof(Select), 1)]
		[InlineData(typeof(CheckBox), 1)]
		[InlineData(typeof(FileUpload), 1)]
		[InlineData(typeof(Radio), 1)]
		[InlineData(typeof(Group), 0)]
		[InlineData(typeof(Button), 0)]
		[InlineData(typeof(Hidden), 0)]
		[InlineData(typeof(Header), 0)]
		[InlineData(typeof(QuickForm), 0)]
		public void EachKindAcceptsItsRules(Type kind, int iAccepted)
		{
			// Every listed kind needs a parameterless constructor and must convert to FormField,
			// or the cast throws.
			FormField field = (FormField)Activator.CreateInstance(kind);
			Type[] accepted = s_AllRules.Where(field.AcceptRule).ToArray();
			Assert.Equal(iAccepted, accepted.Length);
			// A kind that accepts exactly one rule must accept RuleRequired.
			if (iAccepted == 1)
			{
				Assert.Equal(typeof(RuleRequired), accepted[0]);
			}
		}

		[Fact]
		public void RepeatedNamesStopTheCodeButEmptyNamesMayRepeat()
		{
			ITree<FormElement> tree = NodeTree<FormElement>.NewTree();
			INode<FormElement> form = tree.Root.AddChild(new QuickForm("frmForm1"));
			form.AddChild(new Header("", "One"));
			form.AddChild(new Header("", "Two"));
			form.AddChild(new TextField("txtAge"));
			INode<FormElement> group = form.AddChild(new Group("grpAnswer"));
			group.AddChild(new Radio("", "Yes", "Value1"));
			group.AddChild(new Radio("", "No", "Value2"));
			using (Designer d = Designer.Open(tree))
			{
				Assert.Equal("Ready", d.Status.Text);
				Assert.Contains("'txtAge'", d.Code);
			}

			// This second txtAge inside the group clashes with the one at form level. A fresh
			// Designer on the changed tree reports it and produces no code, and adding a hidden
			// field leaves the message in place.
			group.AddChild(new TextField("txtAge"));
			using (Designer d = Designer.Open(tree))
			{
				Assert.Equal("Field names must be unique, please correct field name txtAge", d.Status.Text);
				Assert.Equal("", d.Code);
				d.Press("tbButtonNewHidden");
				Assert.Equal("Field names must be unique, please correct field name txtAge", d.Status.Text);
			}
		}
	}
}
