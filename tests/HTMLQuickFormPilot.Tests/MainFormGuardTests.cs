using System.IO;
using Tree;
using Xunit;

namespace HTMLQuickFormPilot.Tests
{
	/// <summary>
	/// MainForm's own guards on moves, and the default names and radio values it picks.
	/// </summary>
	public class MainFormGuardTests
	{
		public MainFormGuardTests()
		{
			TestSettings.Reset();
		}

		[Fact]
		public void MovesIntoAndOutOfGroupsAreOfferedOnlyWhereAllowed()
		{
			string sFile = Path.GetTempFileName();
			try
			{
				// A group inside a group comes only from a file.
				ITree<FormElement> tree = NodeTree<FormElement>.NewTree();
				INode<FormElement> form = tree.Root.AddChild(new QuickForm("frmForm1"));
				INode<FormElement> outer = form.AddChild(new Group("grpOuter"));
				outer.AddChild(new Group("grpInner"));
				outer.AddChild(new TextField("txtInside"));
				form.AddChild(new Group("grpNext"));
				form.AddChild(new TextField("txtAfter"));
				using (Stream stream = File.Create(sFile))
				{
					tree.XmlSerialize(stream);
				}
				using (Designer d = new Designer(sFile))
				{
					d.Select("txtInside");
					Assert.False(d.Enabled("tbButtonMoveToChild"));
					Assert.True(d.Enabled("tbButtonMoveToParent"));
					d.Select("grpNext");
					Assert.False(d.Enabled("tbButtonMoveToChild"));
					Assert.False(d.Enabled("tbButtonMoveToParent"));
					d.Select("txtAfter");
					Assert.True(d.Enabled("tbButtonMoveToChild"));
					Assert.False(d.Enabled("tbButtonMoveToParent"));
					Assert.False(d.Enabled("tbButtonMoveDown"));
				}
			}
			finally
			{
				File.Delete(sFile);
			}
		}

		[Fact]
		public void NewNamesAndRadioValuesSkipThoseInALoadedFile()
		{
			string sFile = Path.GetTempFileName();
			try
			{
				ITree<FormElement> tree = NodeTree<FormElement>.NewTree();
				INode<FormElement> form = tree.Root.AddChild(new QuickForm("frmForm1"));
				form.AddChild(new TextField("txtField1"));
				form.AddChild(new TextField("txtField2"));
				INode<FormElement> group = form.AddChild(new Group("radGroup1"));
				group.AddChild(new Radio("", "RadioOption1", "Value1"));
				group.AddChild(new Radio("", "RadioOption2", "Value2"));
				using (Stream stream = File.Create(sFile))
				{
					tree.XmlSerialize(stream);
				}
				using (Designer d = new Designer(sFile))
				{
					d.Press("tbButtonNewText");
					d.Select("RadioOption1");
					d.Press("tbButtonNewRadio");
					Assert.Equal("frmForm1(txtField1,txtField2,radGroup1(RadioOption1,RadioOption2,RadioOption1),txtField3)", d.Outline);
					Assert.Contains("'RadioOption1','Value3');", d.Code);
				}
			}
			finally
			{
				File.Delete(sFile);
			}
		}
	}
}
