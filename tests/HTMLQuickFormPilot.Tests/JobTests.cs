/*
 * Runs each job of the program from start to end. Most tests show a MainForm through Designer,
 * press its toolbar buttons, select tree nodes and type into the property grid, then check the
 * tree view's Outline and the code box text. Saving and loading call MainForm's private SaveForm
 * and LoadForm by reflection, which skips the file dialogs, and write into a temporary folder that
 * each test instance creates and deletes. Modal dialogs are caught and answered through
 * Designer.Answer. Settings and registry values outlive a test, so the constructor resets the
 * settings and the tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Tree;
using Xunit;

namespace HTMLQuickFormPilot.Tests
{
	/// <summary>
	/// One test for each job the program does, through a shown MainForm or through CodeGenerator
	/// over a tree built as MainForm builds it.
	/// </summary>
	public class JobTests : IDisposable
	{
		/// <summary>
		/// A new GUID in the name keeps each instance's folder apart from every other.
		/// </summary>
		private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "qfp-tests-" + Guid.NewGuid().ToString("N"));

		public JobTests()
		{
			TestSettings.Reset();
			Directory.CreateDirectory(m_sDir);
		}

		public void Dispose()
		{
			// The recursive delete removes every file saved during the test along with the folder.
			Directory.Delete(m_sDir, true);
		}

		private string Save(Designer d, string sName)
		{
			string sFile = Path.Combine(m_sDir, sName);
			Call(d, "SaveForm", sFile);
			return sFile;
		}

		/// <summary>
		/// Calls MainForm's SaveForm or LoadForm with a file, as its Save and Load buttons do once
		/// the file dialog is answered.
		/// </summary>
		private static void Call(Designer d, string sMethod, string sFile)
		{
			// The types array picks the SaveForm or LoadForm overload that takes one string.
			typeof(MainForm).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null)
				.Invoke(d.Form, new object[] { sFile });
		}

		[Fact]
		public void StartShowsANewFormOrOpensTheGivenFile()
		{
			string sFile;
			using (Designer d = new Designer())
			{
				// A fresh window shows the demo title and a single form node, and its code is
				// already generated without any button being pressed.
				Assert.Equal("HTML_QuickForm Pilot  DEMO", d.Form.Text);
				Assert.Equal("frmForm1", d.Outline);
				Assert.Contains("$form = new HTML_QuickForm('frmForm1');", d.Code);
				d.Press("tbButtonNewText");
				sFile = Save(d, "start.xfrm");
			}
			// Passing the saved file to a new Designer opens it as the program does with a file
			// given at start.
			using (Designer d = new Designer(sFile))
			{
				Assert.Equal("frmForm1(txtField1)", d.Outline);
				Assert.Contains("$form->addElement('text','txtField1'", d.Code);
			}
		}

		[Fact]
		public void NewButtonsAddEachKindWithItsDefaultName()
		{
			using (Designer d = new Designer())
			{
				foreach (string sButton in new[] { "Group", "Text", "TextArea", "Password", "Select", "CheckBox", "HTML", "Hidden", "FileUpload", "Header", "Button", "Radio" })
				{
					d.Press("tbButtonNew" + sButton);
				}
				// Each kind gets its own running number. The radio button adds a group named
				// radGroup2, numbered after grpGroup1, with one option already inside it.
				Assert.Equal("frmForm1(grpGroup1,txtField1,txtArea1,txtPassword1,slctSelect1,chckOption1,HTML,Hidden1,Upload1,Header text here.,btnButton1,radGroup2(RadioOption1))", d.Outline);
				Assert.Contains("$grp_radGroup2[] = &HTML_QuickForm::createElement('radio',NULL,NULL,'RadioOption1','Value1');", d.Code);
				Assert.Contains("$form->addElement('header','','Header text here.');", d.Code);
			}
		}

		[Fact]
		public void RuleButtonsFollowWhatTheElementAccepts()
		{
			using (Designer d = new Designer())
			{
				d.Press("tbButtonNewButton");
				d.Press("tbButtonNewText");
				d.Select("btnButton1");
				// A button takes no rules, so the Required button is off while it is selected.
				Assert.False(d.Enabled("tbButtonNewRequired"));
				d.Select("txtField1");
				string[] rules = { "Required", "MaxLength", "RangeLength", "MinLength", "Regex", "Email", "EmailOrBlank", "LettersOnly", "Alphanumeric", "Numeric" };
				foreach (string sRule in rules)
				{
					d.Press("tbButtonNew" + sRule);
					// Each rule kind can be added only once per element: after a press, its button
					// turns off for that element.
					Assert.False(d.Enabled("tbButtonNew" + sRule));
				}
				// Rules show as children of their field, in the order they were added.
				Assert.Equal("frmForm1(btnButton1,txtField1(" + string.Join(",", rules) + "))", d.Outline);
				Assert.Contains("$form->addRule('txtField1','Please enter a valid email address','email');", d.Code);
			}
		}

		[Fact]
		public void WrongAndDuplicateNamesBlockTheCodeUntilCorrected()
		{
			using (Designer d = new Designer())
			{
				d.Press("tbButtonNewText");
				d.Press("tbButtonNewText");
				d.Select("txtField2");
				PropertyGrid grid = d.Get<PropertyGrid>("m_PropertyGrid");

				// A name that starts with a digit turns the grid's help text red and keeps the
				// Code tab from opening.
				d.SetProperty("Name", "1abc");
				Assert.Equal(Color.Red, grid.HelpForeColor);
				Assert.False(d.OpenCodeTab());

				d.SetProperty("Name", "txtField1");
				Assert.Equal("Field names must be unique, please correct field name txtField1", d.Status.Text);
				Assert.Equal(Color.Red, d.Status.ForeColor);
				Assert.False(d.OpenCodeTab());
				// Another row, and a change made there, keep the rejected name locked.
				d.SetProperty("Title", "Age");
				Assert.Equal("Field names must be unique, please correct field name txtField1", d.Status.Text);
				Assert.False(d.OpenCodeTab());

				// Only a name that is both valid and unique clears the status and colours and lets
				// the Code tab open, now with the new name.
				d.SetProperty("Name", "txtAge");
				Assert.Equal("Ready", d.Status.Text);
				Assert.Equal(Color.Black, grid.HelpForeColor);
				Assert.True(d.OpenCodeTab());
				Assert.Contains("'txtAge'", d.Code);
			}
		}

		[Fact]
		public void ElementsMoveUpDownIntoAGroupAndOut()
		{
			using (Designer d = new Designer())
			{
				d.Press("tbButtonNewGroup");
				d.Press("tbButtonNewText");
				d.Press("tbButtonNewText");
				d.Select("txtField1");
				// Up and down swap txtField1 with its neighbour. MoveToChild makes it the last
				// child of the sibling before it, grpGroup1. MoveToParent puts it right after its
				// group and keeps it selected.
				d.Press("tbButtonMoveUp");
				Assert.Equal("frmForm1(txtField1,grpGroup1,txtField2)", d.Outline);
				d.Press("tbButtonMoveDown");
				Assert.Equal("frmForm1(grpGroup1,txtField1,txtField2)", d.Outline);
				d.Press("tbButtonMoveToChild");
				Assert.Equal("frmForm1(grpGroup1(txtField1),txtField2)", d.Outline);
				Assert.Contains("$grp_grpGroup1[] = &HTML_QuickForm::createElement('text','txtField1'", d.Code);
				d.Press("tbButtonMoveToParent");
				Assert.Equal("frmForm1(grpGroup1,txtField1,txtField2)", d.Outline);
				Assert.Equal("txtField1", d.Tree.SelectedNode.Text);
				d.Press("tbButtonMoveToChild");
				d.Select("txtField2");
				// txtField2 joins the group after txtField1, because grpGroup1 is again the
				// sibling right before it.
				d.Press("tbButtonMoveToChild");
				Assert.Equal("frmForm1(grpGroup1(txtField1,txtField2))", d.Outline);
			}
		}

		[Fact]
		public void DeleteRemovesTheElementAndDeletingTheFormStartsANewOne()
		{
			using (Designer d = new Designer())
			{
				d.Press("tbButtonNewText");
				d.Press("tbButtonNewHidden");
				d.Select("txtField1");
				d.Press("tbButtonDelete");
				Assert.Equal("frmForm1(Hidden1)", d.Outline);
				Assert.DoesNotContain("txtField1", d.Code);
				// The buttons never delete the form itself; DeleteElement starts a new form for it.
				d.Select("frmForm1");
				Assert.False(d.Enabled("tbButtonDelete"));
				typeof(MainForm).GetMethod("DeleteElement", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d.Form, null);
				// The replacement form is again named frmForm1 and has no children.
				Assert.Equal("frmForm1", d.Outline);
				Assert.DoesNotContain("Hidden1", d.Code);
			}
		}

		[Fact]
		public void FormWithFieldsAGroupAndRulesGivesItsScript()
		{
			ITree<FormElement> tree = NodeTree<FormElement>.NewTree();
			INode<FormElement> form = tree.Root.AddChild(new QuickForm("frmForm1"));
			TextField email = new TextField("email");
			email.Title = "E-mail";
			INode<FormElement> emailNode = form.AddChild(email);
			emailNode.AddChild(new RuleRequired());
			RuleMaxLength max = new RuleMaxLength();
			max.MaxLength = 40;
			emailNode.AddChild(max);
			INode<FormElement> group = form.AddChild(new Group("grpName"));
			group.AddChild(new TextField("first"));
			group.AddChild(new TextField("last"));
			form.AddChild(new Button("btnSend"));

			CodeGenerator generator = new CodeGenerator(form);
			Assert.True(generator.GenerateCode());
			// Built without the window so the whole script can be compared. The text shows the
			// order: header, elements, each group's createElement lines just before its addGroup,
			// then all rules, then validate and display. The field keeps a size and maxlength of
			// 20 even though its rule says 40.
			Assert.Equal(
				"<?php\r\n\r\n" +
				"require_once 'HTML/QuickForm.php';\r\n\r\n" +
				"$form = new HTML_QuickForm('frmForm1');\r\n\r\n" +
				"$form->addElement('text','email','E-mail',array('size'=>20,'maxlength'=>20));\r\n" +
				"$grp_grpName[] = &HTML_QuickForm::createElement('text','first','',array('size'=>20,'maxlength'=>20));\r\n" +
				"$grp_grpName[] = &HTML_QuickForm::createElement('text','last','',array('size'=>20,'maxlength'=>20));\r\n" +
				"$form->addGroup($grp_grpName,'grpName','','<br />');\r\n" +
				"$form->addElement('submit','btnSend','');\r\n" +
				"\r\n" +
				"$form->addRule('email','Please correct','required');\r\n" +
				"$form->addRule('email','Please correct','maxlength', '40');\r\n" +
				"\r\n" +
				"if($form->validate())\r\n{\r\n" +
				"$form->freeze();\r\n}\r\n" +
				"$form->display();\r\n\r\n?>",
				generator.Code);
		}

		[Fact]
		public void SavedFormLoadsBackUnchanged()
		{
			string sFile;
			string sOutline;
			string sCode;
			using (Designer d = new Designer())
			{
				// Every element kind, a select option, all ten rule kinds, a move into a group and
				// a regex value together give a file that holds each kind the program saves.
				foreach (string sButton in new[] { "Group", "Text", "TextArea", "Password", "Select", "CheckBox", "HTML", "Hidden", "FileUpload", "Header", "Button", "Radio" })
				{
					d.Press("tbButtonNew" + sButton);
				}
				d.Select("slctSelect1");
				d.Press("tbButtonNewRequired");
				// The grid's selected object is the Select element itself, so adding to its
				// Options changes the form directly.
				Select select = (Select)d.Get<PropertyGrid>("m_PropertyGrid").SelectedObject;
				select.Options.Add(new SelectOption { ID = "1", Value = "One" });
				d.Select("txtField1");
				foreach (string sRule in new[] { "MaxLength", "RangeLength", "MinLength", "Regex", "Email", "EmailOrBlank", "LettersOnly", "Alphanumeric", "Numeric" })
				{
					d.Press("tbButtonNew" + sRule);
				}
				d.Select("txtField1");
				d.Press("tbButtonMoveToChild");
				d.Select("grpGroup1");
				d.Press("tbButtonNewRequired");
				d.Select("Regex");
				d.SetProperty("Regex", "/^a/");
				sOutline = d.Outline;
				sCode = d.Code;
				sFile = Save(d, "all.xfrm");
			}
			Assert.Contains("array ('1'=>'One')", sCode);
			using (Designer d = new Designer(sFile))
			{
				Assert.Equal(sOutline, d.Outline);
				Assert.Equal(sCode, d.Code);
				// Saving the loaded form again gives the same file text, so a load followed by a
				// save loses nothing.
				Assert.Equal(File.ReadAllText(sFile), File.ReadAllText(Save(d, "again.xfrm")));
			}
		}

		[Fact]
		public void ADamagedFileKeepsTheOpenFormOrStartsTheNextOne()
		{
			string sBroken = Path.Combine(m_sDir, "broken.xfrm");
			// The XML breaks off in the middle, so reading it fails.
			File.WriteAllText(sBroken, "<Tree><Node><Data>broken");
			string sFile;
			using (Designer d = new Designer())
			{
				d.Press("tbButtonNewText");
				sFile = Save(d, "contact.xfrm");
			}
			Properties.Settings.Default.Save_On_Close = true;
			using (Designer d = new Designer(sFile))
			{
				// Loading the broken file shows exactly one message box, and the open form stays.
				Assert.Equal(new[] { MessageBox }, Designer.Answer(() => Call(d, "LoadForm", sBroken)));
				d.Press("tbButtonNewHidden");
				Assert.Equal("frmForm1(txtField1,Hidden1)", d.Outline);
				Assert.True(d.OpenCodeTab());
				// With Save_On_Close on, closing the window writes the open form back to its file,
				// which the next assertion checks.
				d.Form.Close();
			}
			Assert.Contains("<Name>Hidden1</Name>", File.ReadAllText(sFile));

			Properties.Settings.Default.Save_On_Close = false;
			// With no usable file at start, a message shows and a new empty form opens.
			using (Designer d = StartWithMessage(sBroken))
			{
				Assert.Equal("frmForm1", d.Outline);
				d.Press("tbButtonNewText");
				Assert.Equal("frmForm1(txtField1)", d.Outline);
			}
			// The failed load left the last edited file as it was, and startup falls back to it.
			Properties.Settings.Default.Open_last_edited = true;
			using (Designer d = StartWithMessage(sBroken))
			{
				Assert.Equal("frmForm1(txtField1,Hidden1)", d.Outline);
			}
		}

		/// <summary>
		/// Mono shows a MessageBox as a modal form of this type.
		/// </summary>
		private const string MessageBox = "MessageBoxForm";

		private static Designer StartWithMessage(string sFile)
		{
			Designer d = null;
			// The constructor runs inside Answer because the message shows during startup; the
			// lambda sets d.
			Assert.Equal(new[] { MessageBox }, Designer.Answer(() => d = new Designer(sFile)));
			return d;
		}

		[Fact]
		public void AboutShowsTheAssemblyVersion()
		{
			using (Designer d = new Designer())
			{
				string sVersion = null;
				// The answer reads the version label and then clicks OK, since Answer needs each
				// answered dialog to be closed.
				Assert.Equal(new[] { "AboutProgram" }, Designer.Answer(() => d.Press("tbButtonAbout"), dialog =>
				{
					sVersion = Field<Label>(dialog, "lblVersion").Text;
					Field<System.Windows.Forms.Button>(dialog, "btnOK").PerformClick();
				}));
				Assert.Equal("Version " + typeof(MainForm).Assembly.GetName().Version, sVersion);
			}
		}

		[Fact]
		public void CopyAndSaveToFileOnlyShowTheDemoNotice()
		{
			using (Designer d = new Designer())
			{
				d.Get<TabControl>("m_TabControl").SelectedIndex = 1;
				Clipboard.SetText("before");
				Assert.Equal(new[] { "Welcome" }, Designer.Answer(() => d.Get<System.Windows.Forms.Button>("btnCopyCode").PerformClick()));
				// The clipboard still holds its earlier text, so Copy put nothing on it.
				Assert.Equal("before", Clipboard.GetText());
				// A save would first ask for a file; only the notice shows.
				Assert.Equal(new[] { "Welcome" }, Designer.Answer(() => d.Get<System.Windows.Forms.Button>("btnSaveToFile").PerformClick()));
				// The code box still fills its page when the window grows while Shift is held.
				TextBox box = d.Get<TextBox>("m_GeneratedCodeTextBox");
				// HoldShift writes into the X11 driver's key table, so the finally block lets
				// Shift go even if the resize throws; otherwise later tests would see Shift as
				// held.
				Designer.HoldShift(true);
				try
				{
					d.Form.Width += 100;
				}
				finally
				{
					Designer.HoldShift(false);
				}
				// The box keeps equal margins on both sides: its width is the page width minus
				// twice its left offset.
				Assert.Equal(box.Parent.ClientSize.Width - 2 * box.Left, box.Width);
			}
		}

		[Fact]
		public void TheWindowOpensWhereItWasClosed()
		{
			Rectangle bounds = new Rectangle(130, 70, 720, 540);
			using (Designer d = new Designer())
			{
				d.Form.Bounds = bounds;
				d.Form.Close();
			}
			using (Designer d = new Designer())
			{
				Assert.Equal(bounds, d.Form.Bounds);
			}
			// Deletes the program's key under the current user so later windows don't open at
			// these bounds; false means a missing key raises no error.
			Registry.CurrentUser.DeleteSubKeyTree(RegistryKeys.AppRegistryKey, false);
		}

		[Fact]
		public void SettingsDialogStoresTheSwitchesAndTheyChangeTheCode()
		{
			using (Designer d = new Designer())
			{
				Assert.Contains("require_once", d.Code);
				// Cancel leaves the include line in place; OK turns it off and clears
				// Generate_include.
				AnswerSettings(d, false);
				Assert.Contains("require_once", d.Code);
				AnswerSettings(d, true);
				Assert.DoesNotContain("require_once", d.Code);
				Assert.False(Properties.Settings.Default.Generate_include);
			}
			// Reload reads the stored settings again, so the false value shows that OK saved it.
			Properties.Settings.Default.Reload();
			Assert.False(Properties.Settings.Default.Generate_include);

			Properties.Settings.Default.Generate_dump_code = true;
			Assert.Contains("var_dump($form->exportValues());", Generate());
			Properties.Settings.Default.Generate_form_output = false;
			Assert.DoesNotContain("$form->display();", Generate());
			// Resetting and then saving keeps the stored settings from carrying into later tests
			// or runs.
			TestSettings.Reset();
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Presses Settings, turns the include switch off in the dialog that opens and closes it
		/// with OK or Cancel.
		/// </summary>
		private static void AnswerSettings(Designer d, bool bOK)
		{
			Assert.Equal(new[] { "ProgramSettings" }, Designer.Answer(() => d.Press("tbButtonProgramOptions"), dialog =>
			{
				Field<System.Windows.Forms.CheckBox>(dialog, "chkGenerateInclude").Checked = false;
				Field<System.Windows.Forms.Button>(dialog, bOK ? "btnOK" : "btnCancel").PerformClick();
			}));
		}

		private static T Field<T>(object o, string sField)
		{
			// Reads a private instance field of a dialog, such as a control, by its name.
			return (T)o.GetType().GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		private static string Generate()
		{
			// A form with no elements, used to see how each setting changes the script.
			ITree<FormElement> tree = NodeTree<FormElement>.NewTree();
			CodeGenerator generator = new CodeGenerator(tree.Root.AddChild(new QuickForm("frmForm1")));
			generator.GenerateCode();
			return generator.Code;
		}
	}
}
