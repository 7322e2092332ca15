/*
 * Builds small form trees in memory, opens each one in a Designer, and checks two things about the
 * main form: which move buttons it enables for a selection, and which names and radio values it
 * gives to new elements. Settings are reset before each test.
 */
using Tree;
using Xunit;

namespace HTMLQuickFormPilot.Tests
{
	/// <summary>
	/// MainForm's own guards on moves, and the default names and radio values it picks.
	/// </summary>
	public class MainFormGuardTests
	{
		/// <summary>
		/// xUnit makes a new instance for every test, so every test starts from default settings.
		/// </summary>
		public MainFormGuardTests()
		{
			TestSettings.Reset();
		}

		[Fact]
		public void MovesIntoAndOutOfGroupsAreOfferedOnlyWhereAllowed()
		{
			// A group inside a group comes only from a file.
			ITree<FormElement> tree = NodeTree<FormElement>.NewTree();
			INode<FormElement> form = tree.Root.AddChild(new QuickForm("frmForm1"));
			INode<FormElement> outer = form.AddChild(new Group("grpOuter"));
			outer.AddChild(new Group("grpInner"));
			outer.AddChild(new TextField("txtInside"));
			form.AddChild(new Group("grpNext"));
			form.AddChild(new TextField("txtAfter"));
			using (Designer d = Designer.Open(tree))
			{
				// txtInside sits in grpOuter after grpInner. Moving it into a group is refused,
				// but moving it out is offered.
				d.Select("txtInside");
				Assert.False(d.Enabled("tbButtonMoveToChild"));
				Assert.True(d.Enabled("tbButtonMoveToParent"));
				// grpNext is a group at form level, and it is offered neither move.
				d.Select("grpNext");
				Assert.False(d.Enabled("tbButtonMoveToChild"));
				Assert.False(d.Enabled("tbButtonMoveToParent"));
				// txtAfter is the form's last child, directly after grpNext. Moving it into a
				// group is offered, but moving it out and moving it down are not.
				d.Select("txtAfter");
				Assert.True(d.Enabled("tbButtonMoveToChild"));
				Assert.False(d.Enabled("tbButtonMoveToParent"));
				Assert.False(d.Enabled("tbButtonMoveDown"));
			}
		}

		[Fact]
		public void NewNamesAndRadioValuesSkipThoseInALoadedFile()
		{
			ITree<FormElement> tree = NodeTree<FormElement>.NewTree();
			INode<FormElement> form = tree.Root.AddChild(new QuickForm("frmForm1"));
			form.AddChild(new TextField("txtField1"));
			form.AddChild(new TextField("txtField2"));
			INode<FormElement> group = form.AddChild(new Group("radGroup1"));
			group.AddChild(new Radio("", "RadioOption1", "Value1"));
			group.AddChild(new Radio("", "RadioOption2", "Value2"));
			using (Designer d = Designer.Open(tree))
			{
				// The new text field becomes txtField3, skipping the loaded txtField1 and
				// txtField2, and it is appended after radGroup1.
				d.Press("tbButtonNewText");
				d.Select("RadioOption1");
				// With a radio selected, the new radio joins radGroup1. It shows RadioOption1
				// again in the outline, while its value skips to Value3.
				d.Press("tbButtonNewRadio");
				Assert.Equal("frmForm1(txtField1,txtField2,radGroup1(RadioOption1,RadioOption2,RadioOption1),txtField3)", d.Outline);
				Assert.Contains("'RadioOption1','Value3');", d.Code);
			}
		}
	}
}
