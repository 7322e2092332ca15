using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Tree;

namespace HTMLQuickFormPilot
{
    /// <summary>
    /// Walks a tree of FormElement nodes and builds one PHP script in Code. Creators share state
    /// through m_sPrefix, m_bRuleInGroupField and m_bNeedOnlyRuleBody, so the order in which these
    /// are set and reset decides what each creator writes. Calls on one instance must not overlap.
    /// </summary>
    internal class CodeGenerator
    {
        /// <summary>
        /// Private store for created code
        /// </summary>
        private string m_sGeneratedCode = string.Empty;
        /// <summary>
        /// The root node of the tree - contains the form
        /// </summary>
        private INode<FormElement> m_TreeRoot;
        /// <summary>
        /// name of the form as will be set into PHP code
        /// </summary>
        private string m_sFormName = string.Empty;
        /// <summary>
        /// The prefix for generated form fields
        /// </summary>
        private readonly string m_sFormFieldPrefix = "$form->addElement";
        /// <summary>
        /// The prefix for generated group fields
        /// </summary>
        private readonly string m_sGroupFieldPrefix = "$form->addGroup";
        /// <summary>
        /// The prefix for generated form rules
        /// </summary>
        private readonly string m_sFormRulePrefix = "$form->addRule";
        /// <summary>
        /// The prefix for generated group rules
        /// </summary>
        private readonly string m_sGroupRulePrefix = "$form->addGroupRule";
        /// <summary>
        /// A format string for generated group rule
        /// </summary>
        private readonly string m_sGroupRuleFormat = "array({0})";
        /// <summary>
        /// The prefix for element creation - set according to knowing that
        /// we need fields, group fields or rules
        /// </summary>
        private string m_sPrefix = string.Empty;
        /// <summary>
        /// A dictionary of element creators - when we find an element which is an instance
        /// of a type, the matched method from FieldCreators is invoked
        /// </summary>
        private Dictionary<Type, Creator> FieldCreators = new Dictionary<Type, Creator>();
        /// <summary>
        /// A dictionary of rules creators - when we find a rule which is an instance
        /// of a type, the matched method from RuleCreators is invoked
        /// </summary>
        private Dictionary<Type, Creator> RuleCreators = new Dictionary<Type, Creator>();
        /// <summary>
        /// The set of rules which don't need dedicated creator functions because
        /// their construction is identical, except for rule name
        /// </summary>
        private List<Type> SimpleRules = new List<Type>();
        /// <summary>
        /// true is the rule instance is contained within a Group element, that is
        /// PHPs addGroupRule should be used and not addRule
        /// </summary>
        private bool m_bRuleInGroupField = false;
        /// <summary>
        /// true if we don't need the prefix, suffix and name when serializing a rule
        /// </summary>
        private bool m_bNeedOnlyRuleBody = false;

        /// <summary>
        /// A delegate for creator functions. they all have the same signature
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="Node"></param>
        private delegate void Creator(ref StringBuilder sb, INode<FormElement> Node);

        /// <summary>
        /// Prevent instantiation without assigning a root node and filling up the sets
        /// </summary>
        private CodeGenerator()
        {
            FillCreators();
        }

        /// <summary>
        /// The only constructor fills the sets
        /// </summary>
        /// <param name="TreeRoot"></param>
        public CodeGenerator(INode<FormElement> TreeRoot)
        {
            m_TreeRoot = TreeRoot;
            FillCreators();
        }

        /// <summary>
        /// Fill the sets of element creators and rule creators with the associations 
        /// between types and methods
        /// </summary>
        private void FillCreators()
        {
            // Keys are exact runtime types. Dispatch uses GetType(), so a subclass of any of these
            // types finds no creator and is skipped. Dictionary.Add throws on a repeated key, so
            // FillCreators must run once per instance.
            FieldCreators.Add(typeof(QuickForm),  new Creator(CreateForm));
            FieldCreators.Add(typeof(Group),      new Creator(CreateGroup));
            FieldCreators.Add(typeof(Button),     new Creator(CreateButton));
            FieldCreators.Add(typeof(TextField),  new Creator(CreateTextField));
            FieldCreators.Add(typeof(Password),   new Creator(CreatePassword));
            FieldCreators.Add(typeof(TextArea),   new Creator(CreateTextArea));
            FieldCreators.Add(typeof(Select),     new Creator(CreateSelect));
            FieldCreators.Add(typeof(Radio),      new Creator(CreateRadio));
            FieldCreators.Add(typeof(HTML),       new Creator(CreateHTML));
            FieldCreators.Add(typeof(CheckBox),   new Creator(CreateCheckBox));
            FieldCreators.Add(typeof(Hidden),     new Creator(CreateHidden));
            FieldCreators.Add(typeof(FileUpload), new Creator(CreateFileUpload));
            FieldCreators.Add(typeof(Header),     new Creator(CreateHeader));

            // Simple rules differ only by message and rule name. CreateRuleCode checks SimpleRules
            // before RuleCreators, so a type listed in both is written as a simple rule.
            SimpleRules.Add(typeof(RuleRequired));
            RuleCreators.Add(typeof(RuleMaxLength), new Creator(CreateMaxLength));
            RuleCreators.Add(typeof(RuleRangeLength), new Creator(CreateRangeLength));
            RuleCreators.Add(typeof(RuleMinLength), new Creator(CreateMinLength));
            RuleCreators.Add(typeof(RuleRegex), new Creator(CreateRegex));
            SimpleRules.Add(typeof(RuleEmail));
            SimpleRules.Add(typeof(RuleEmailOrBlank));
            SimpleRules.Add(typeof(RuleLettersOnly));
            SimpleRules.Add(typeof(RuleAlphanumeric));
            SimpleRules.Add(typeof(RuleNumeric));
        }

        /// <summary>
        /// A getter to fetch the created code
        /// </summary>
        public string Code
        {
            get { return m_sGeneratedCode; }
        }

        /// <summary>
        /// Main method to produce code
        /// </summary>
        /// <returns>True on success and false on failure</returns>
        public bool GenerateCode()
        {
            // keep temporary generation of field code in a funky variable
            StringBuilder sbField = new StringBuilder();

            // Each call appends to m_sGeneratedCode without clearing it, so calling twice on one
            // instance leaves two scripts in Code.
            m_sGeneratedCode += "<?php\r\n\r\n";

            if (Properties.Settings.Default.Generate_include)
            {
                m_sGeneratedCode += "require_once 'HTML/QuickForm.php';\r\n\r\n";
            }
            
            // The root's Data must be a QuickForm; the cast below throws otherwise, and nothing
            // here catches it.
            // the root node holds the form
            m_sFormName = ((QuickForm)m_TreeRoot.Data).Name;
            // This must follow the assignment of m_sFormName, which CreateForm reads instead of
            // its node.
            CreateForm(ref sbField, m_TreeRoot);

            // every form field prefix is $form->addElement
            m_sPrefix = m_sFormFieldPrefix;
            // Create code for fields
            IEnumerableCollectionPair<FormElement> DirectChildren = m_TreeRoot.DirectChildren;
            
            if (DirectChildren != null)
            {
                // All element code goes before all rule code, so each rule names an element the
                // PHP has already added.
                CreateCodeForFields(ref sbField, DirectChildren);
            }

            // Create the code for rules in a different structure...
            StringBuilder sbRule = new StringBuilder();

            // and append it at the end
            m_sGeneratedCode += sbField.ToString();
            m_sGeneratedCode += "\r\n";

            // every rule prefix is $form->addRule
            m_sPrefix = m_sFormRulePrefix;

            // Create code for rules
            if (DirectChildren != null)
            {
                // Only the form's direct children are visited; rules on fields inside a group are
                // reached through CreateCodeForRulesInsideGroup. m_sPrefix must be addRule here
                // because non-group rule creators write it as the call name.
                CreateCodeForRules(ref sbRule, DirectChildren);
            }
            
            m_sGeneratedCode += sbRule.ToString();

            if (Properties.Settings.Default.Generate_form_output)
            {
                m_sGeneratedCode += "\r\n";
                // Values are dumped and frozen only after validation passes. display() comes after
                // this block, so the form is shown in both cases.
                m_sGeneratedCode += "if($form->validate())\r\n{\r\n";
                    
                if (Properties.Settings.Default.Generate_dump_code)
                {
                    m_sGeneratedCode += @"echo '<pre>';" + "\r\n";
                    m_sGeneratedCode += @"var_dump($form->exportValues());" + "\r\n";
                    m_sGeneratedCode += @"echo '</pre>';" + "\r\n";
                }

                // freeze() shows a valid submission as fixed values rather than editable fields.
                m_sGeneratedCode += @"$form->freeze();" + "\r\n";
                m_sGeneratedCode += @"}" + "\r\n";
                m_sGeneratedCode += @"$form->display();";
            }

            m_sGeneratedCode += "\r\n\r\n";
            m_sGeneratedCode += "?>";

            // This is always true. Field creator failures are swallowed, and other failures
            // surface as exceptions rather than as a false result.
            return true;
        }

        /// <summary>
        /// Given a set of nodes - create code for fields out of them
        /// </summary>
        /// <param name="sb">A reference to a string builder for these nodes and their children</param>
        /// <param name="Nodes">The set of nodes</param>
        private void CreateCodeForFields(ref StringBuilder sb, IEnumerableCollectionPair<FormElement> Nodes)
        {
            Type type;

            // Only node types in FieldCreators produce code; others, such as rule nodes, are
            // skipped silently.
            foreach (INode<FormElement> Child in Nodes.Nodes)
            {
                type = Child.Data.GetType();
                // Any SystemException from a creator, such as a null Name reaching
                // NormalizeString, drops that one element while the loop goes on. Single-call
                // creators evaluate every argument before AppendFormat runs, so they write nothing
                // partial.
                try
                {
                    if (FieldCreators.ContainsKey(type))
                    {
                        FieldCreators[type].Invoke(ref sb, Child);
                    }
                }
                catch (SystemException)
                {
                    // we ignore the exceptions
                }
            }
        }

        /// <summary>
        /// Given a particular rule type and a group element - how many child elements
        /// of this group actually accept this rule? This has to do with whether we
        /// declare a group rule or a compound rule inside the group
        /// </summary>
        /// <param name="type">Type to test</param>
        /// <param name="Group">Group Element</param>
        /// <returns>Number of direct children who accept this rule</returns>
        private int HowManyChildFieldsAcceptRule(Type type, INode<FormElement> Group)
        {
            // This counts only direct children whose immediate base class is FormField and whose
            // AcceptRule returns true. Deeper subclasses and nested nodes do not count.
            int iCount = 0;

            foreach (INode<FormElement> Child in Group.DirectChildren.Nodes)
            {
                if (Child.Data.GetType().BaseType == typeof(FormField))
                {
                    if (((FormField)Child.Data).AcceptRule(type))
                    {
                        iCount ++;
                    }
                }
            }

            return iCount;
        }

        /// <summary>
        /// Given a set of rule nodes - create code for rules out of them
        /// </summary>
        /// <param name="sb">A reference to a string builder for these associated nodes</param>
        /// <param name="Nodes">The set of rule nodes</param>
        private void CreateCodeForRules(ref StringBuilder sb, IEnumerableCollectionPair<FormElement> Nodes)
        {
            foreach (INode<FormElement> Child in Nodes.Nodes)
            {
                // Children with no sub-nodes, such as fields without rules, produce no rule code.
                if (Child.DirectChildren.Nodes.Count > 0)
                {
                    if (Child.Data.GetType() == typeof(Group))
                    {
                        // sb is passed by value, but it refers to the same builder, so appended
                        // group rules still reach the caller.
                        CreateCodeForRulesInsideGroup(sb, Child);
                    }
                    else
                    {
                        // A group handled earlier leaves m_bRuleInGroupField true, so it must be
                        // reset here for this field's rules to be written as standalone addRule
                        // calls.
                        m_bRuleInGroupField = false;
                        foreach (INode<FormElement> Rule in Child.DirectChildren.Nodes)
                        {
                            sb = CreateRuleCode(sb, Rule);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Create the code of a rule node without regard to whether it's inside a group or not
        /// </summary>
        /// <param name="sb">String builder</param>
        /// <param name="Rule">The rule node</param>
        /// <returns>The string builder received</returns>
        private StringBuilder CreateRuleCode(StringBuilder sb, INode<FormElement> Rule)
        {
            Type type = Rule.Data.GetType();
            // SimpleRules wins over RuleCreators, and types in neither write nothing. The same
            // builder is returned.
            if (SimpleRules.Contains(type))
            {
                CreateSimpleRule(ref sb, Rule);
            }
            else if (RuleCreators.ContainsKey(type))
            {
                RuleCreators[type].Invoke(ref sb, Rule);
            }

            return sb;
        }

        /// <summary>
        /// Given a group element - create its internal rules
        /// </summary>
        /// <param name="sb">A string builder for the associated node and its children-rules</param>
        /// <param name="Element">The group node - whose children are those rules</param>
        private void CreateCodeForRulesInsideGroup(StringBuilder sb, INode<FormElement> Element)
        {
            // This stays true after return until CreateCodeForRules resets it for a non-group
            // child.
            m_bRuleInGroupField = true;
            int i = 0;
            StringBuilder sbRule = new StringBuilder();

            foreach (INode<FormElement> Child in Element.DirectChildren.Nodes)
            {
                // A group has two kinds of children. Fields have their own rule nodes gathered
                // into one per-field map passed to addGroupRule. Rule nodes on the group itself
                // are each written as a separate addGroupRule call.
                if (Child.Data.GetType().BaseType == typeof(FormField))
                {
                    // A field declaration makes this rule a group field rule
                    // we need to match each node with its rule, and this is different
                    // in group rules, as the match rule node is a sub-node of the
                    // form field rather than a node on its own
                    StringBuilder sbField = new StringBuilder();
                    int k = 0;

                    foreach (INode<FormElement> Rule in Child.DirectChildren.Nodes)
                    {
                        // With m_bNeedOnlyRuleBody false, each rule comes back wrapped as
                        // array(body).
                        sbField = CreateRuleCode(sbField, Rule);
                        if (k < Child.DirectChildren.Nodes.Count - 1)
                        {
                            sbField.Append(",\r\n");
                        }
                        k++;
                    }
                    // A field whose rules wrote nothing adds no map entry.
                    if (sbField.Length > 0)
                    {
                        // Example: field age with a rule r1 and a max length rule r2 of 3 gives
                        // 'age' => array(array('m1','r1'),\r\narray('m2','r2', '3')). Here r1 and
                        // r2 are the lowercased ToString() of each rule.
                        sbRule.AppendFormat("'{0}' => array({1})", ((FormField)Child.Data).Name, sbField.ToString());
                        if (i < Element.DirectChildren.Nodes.Count - 1)
                        {
                            sbRule.Append(",\r\n");
                        }
                    }
                    i++;
                }
                else
                {
                    // This rule is not a form field rule, so we need to see how many
                    // form fields are children of this group willing to accept this
                    // rule. if no one is - don't generate code for it
                    // otherwise we generate a group rule, this code is placed in
                    // the main body of the generated code and not as a nested field
                    int count = HowManyChildFieldsAcceptRule(Child.Data.GetType(), Element);
                    // A group-level rule that no child field accepts is dropped.
                    if (count > 0)
                    {
                        // Body-only mode makes the creator write bare arguments without the
                        // array() wrapper. It is cleared right after so that field rules inside
                        // the group are wrapped again.
                        m_bNeedOnlyRuleBody = true;
                        StringBuilder sbRuleBody = new StringBuilder();
                        sbRuleBody = CreateRuleCode(sbRuleBody, Child);
                        // This is written at once, so group-level rules come before the per-field
                        // map line. The group's Data must cast to FormField. Example with count 2:
                        // $form->addGroupRule('g','m','r',2);
                        sb.AppendFormat("{0}('{1}',{2},{3});\r\n", m_sGroupRulePrefix, ((FormField)Element.Data).Name, sbRuleBody.ToString(), count);
                        m_bNeedOnlyRuleBody = false;
                    }
                }
            }
            if (sbRule.Length > 0)
            {
                // Example: $form->addGroupRule('g',array('age' => array(array('m','r'))));
                sb.AppendFormat("{0}('{1}',array({2}));\r\n", m_sGroupRulePrefix, ((FormField)Element.Data).Name, sbRule.ToString());
            }
        }

        /// <summary>
        /// Create form
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Form">The node holding the form element</param>
        private void CreateForm(ref StringBuilder sb, INode<FormElement> Form)
        {
            // The node is not read; the name comes from m_sFormName, which GenerateCode sets
            // before calling.
            sb.AppendFormat("$form = new HTML_QuickForm('{0}');\r\n\r\n", m_sFormName);
        }

        /// <summary>
        /// Create group
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Group">The node holding the element</param>
        private void CreateGroup(ref StringBuilder sb, INode<FormElement> Group)
        {
            Group grp = (Group)Group.Data;

            // create a prefix which is basically the group array name and then follows
            // the creation code
            m_sPrefix = string.Format("$grp_{0}[] = &HTML_QuickForm::createElement", grp.Name);
            // Only node types in FieldCreators write code, so rule nodes among these children are
            // skipped.
            CreateCodeForFields(ref sb, Group.AllChildren);

            // now create the group itself
            m_sPrefix = m_sGroupFieldPrefix;
            // CreateGroup(sb, grp) writes m_sPrefix as the call name, so it must be addGroup here.
            // Example for group g titled G with br: $form->addGroup($grp_g,'g','G','<br />');
            CreateGroup(ref sb, grp);

            // and restore field prefix
            m_sPrefix = m_sFormFieldPrefix;
        }

        /// <summary>
        /// Create the declaration of the group itself, using the group array
        /// filled with its elements
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="grp">The group element</param>
        private void CreateGroup(ref StringBuilder sb, Group grp)
        {
            // Any separator value other than br or nbsp leaves it empty.
            string sSeparator = string.Empty;
            switch (grp.ElementsSeparator)
            {
                case HTMLQuickFormPilot.ElementSeparator.br:
                    sSeparator = @"<br />";
                    break;
                case HTMLQuickFormPilot.ElementSeparator.nbsp:
                    sSeparator = @"&nbsp;&nbsp;";
                    break;
            }
            string sGroupName = "$grp_" + grp.Name;
            sb.AppendFormat(@"{0}({1},'{2}','{3}','{4}');" + "\r\n", m_sPrefix, sGroupName, grp.Name, NormalizeString(grp.Title), sSeparator);
        }

        /// <summary>
        /// Create button
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateButton(ref StringBuilder sb, INode<FormElement> Node)
        {
            Button bt = (Button)Node.Data;
            // ButtonType.ToString() gives the enum member name, written as the PHP element type.
            sb.AppendFormat("{0}('{1}','{2}','{3}');\r\n", m_sPrefix, bt.ButtonType.ToString(), NormalizeString(bt.Name), NormalizeString(bt.Title));
        }

        /// <summary>
        /// Escape backslashes and single quotes so the text can be placed inside single-quoted PHP
        /// strings
        /// </summary>
        /// <param name="sText">The text to escape</param>
        /// <returns>The escaped text</returns>
        private string NormalizeString(string sText)
        {
            // Example: It's "x" \ becomes It\'s "x" \\. Backslashes go first, so the backslash
            // put before a quote is not doubled. A null input throws NullReferenceException.
            sText = sText.Replace("\\", "\\\\");
            sText = sText.Replace("'", "\\'");
            return sText;
        }

        /// <summary>
        /// Create textbox
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateTextField(ref StringBuilder sb, INode<FormElement> Node)
        {
            TextField tf = (TextField)Node.Data;
            // Size and MaxLength are written unquoted as PHP numbers. Example:
            // array('size'=>20,'maxlength'=>40).
            sb.AppendFormat("{0}('text','{1}','{2}',array('size'=>{3},'maxlength'=>{4}));\r\n", m_sPrefix, NormalizeString(tf.Name), NormalizeString(tf.Title), tf.Size, tf.MaxLength);
        }

        /// <summary>
        /// Create password textbox
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreatePassword(ref StringBuilder sb, INode<FormElement> Node)
        {
            Password pw = (Password)Node.Data;
            sb.AppendFormat("{0}('password','{1}','{2}',array('size'=>{3},'maxlength'=>{4}));\r\n", m_sPrefix, NormalizeString(pw.Name), NormalizeString(pw.Title), pw.Size, pw.MaxLength);
        }

        /// <summary>
        /// Create textarea
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateTextArea(ref StringBuilder sb, INode<FormElement> Node)
        {
            TextArea ta = (TextArea)Node.Data;
            sb.AppendFormat("{0}('textarea','{1}','{2}',array('rows'=>{3},'cols'=>{4}));\r\n", m_sPrefix, NormalizeString(ta.Name), NormalizeString(ta.Title), ta.Rows, ta.Columns);
        }

        /// <summary>
        /// Create select
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateSelect(ref StringBuilder sb, INode<FormElement> Node)
        {
            Select sel = (Select)Node.Data;
            // Options go into a PHP array keyed by ID, with values in single quotes. Example:
            // array ('1'=>'One','2'=>'Two'). With no options the result is array ().
            string sOptions = "array (";
            for (int i = 0; i < sel.Options.Count; i++)
            {
                sOptions += string.Format("'{0}'=>'{1}'", NormalizeString(sel.Options[i].ID), NormalizeString(sel.Options[i].Value));
                if (i < sel.Options.Count - 1)
                {
                    sOptions += ",";
                }
            }
            sOptions += ")";
            sb.AppendFormat("{0}('select','{1}','{2}',{3});\r\n", m_sPrefix, NormalizeString(sel.Name), NormalizeString(sel.Title), sOptions);
        }

        /// <summary>
        /// Create radio button
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateRadio(ref StringBuilder sb, INode<FormElement> Node)
        {
            Radio rad = (Radio)Node.Data;
            sb.AppendFormat("{0}('radio',{1},{2},'{3}','{4}');\r\n",
                m_sPrefix,
                rad.Name.Length > 0 ? "'" + NormalizeString(rad.Name) + "'" : "NULL",
                rad.Label.Length > 0 ? "'" + NormalizeString(rad.Label) + "'" : "NULL",
                NormalizeString(rad.Text),
                NormalizeString(rad.Value)
                );
        }

        /// <summary>
        /// Create HTML code
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateHTML(ref StringBuilder sb, INode<FormElement> Node)
        {
            HTML html = (HTML)Node.Data;
            sb.AppendFormat("{0}('html','{1}');\r\n", m_sPrefix, NormalizeString(html.Code));
        }

        /// <summary>
        /// Create checkbox
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateCheckBox(ref StringBuilder sb, INode<FormElement> Node)
        {
            CheckBox check = (CheckBox)Node.Data;
            sb.AppendFormat("{0}('checkbox','{1}','{2}','{3}');\r\n", m_sPrefix, NormalizeString(check.Name), NormalizeString(check.Label), NormalizeString(check.Text));
        }

        /// <summary>
        /// Create hidden field
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateHidden(ref StringBuilder sb, INode<FormElement> Node)
        {
            Hidden hidden = (Hidden)Node.Data;
            sb.AppendFormat("{0}('hidden','{1}','{2}');\r\n", m_sPrefix, NormalizeString(hidden.Name), NormalizeString(hidden.Value));
        }

        /// <summary>
        /// Create file upload
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateFileUpload(ref StringBuilder sb, INode<FormElement> Node)
        {
            FileUpload file = (FileUpload)Node.Data;
            sb.AppendFormat("{0}('file','{1}','{2}');\r\n", m_sPrefix, NormalizeString(file.Name), NormalizeString(file.Title));
        }

        /// <summary>
        /// Create header
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the element</param>
        private void CreateHeader(ref StringBuilder sb, INode<FormElement> Node)
        {
            Header header = (Header)Node.Data;
            sb.AppendFormat("{0}('header','{1}','{2}');\r\n", m_sPrefix, NormalizeString(header.Name), NormalizeString(header.Text));
        }

        /// <summary>
        /// Create simple rule
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the rule element</param>
        private void CreateSimpleRule(ref StringBuilder sb, INode<FormElement> Node)
        {
            // There are three shapes. A standalone rule is a full call naming the parent field. A
            // field rule inside a group is array(body), for the group map. A group-level rule is
            // the bare body, which CreateCodeForRulesInsideGroup completes.
            if (m_bRuleInGroupField)
            {
                if (m_bNeedOnlyRuleBody)
                {
                    sb.Append(CreateSimpleRuleBody(Node));
                }
                else
                {
                    sb.AppendFormat(m_sGroupRuleFormat, CreateSimpleRuleBody(Node));
                }
            }
            else
            {
                // The rule's parent node must hold a FormField. Example:
                // $form->addRule('email','m','r');
                sb.AppendFormat("{0}('{1}',{2});\r\n", m_sPrefix, NormalizeString(((FormField)Node.Parent.Data).Name), CreateSimpleRuleBody(Node));
            }
        }

        /// <summary>
        /// Create simple rule body only
        /// </summary>
        /// <param name="Node">The node holding the rule element</param>
        private string CreateSimpleRuleBody(INode<FormElement> Node)
        {
            // The rule type written is the rule object's ToString() lowercased, so that text must
            // be the PHP rule name.
            return string.Format("'{0}','{1}'", NormalizeString(((FormRule)Node.Data).Message), Node.Data.ToString().ToLower());
        }

        /// <summary>
        /// Create 'maxlength' rule
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the rule element</param>
        private void CreateMaxLength(ref StringBuilder sb, INode<FormElement> Node)
        {
            // This has the same three output shapes as CreateSimpleRule; only the body differs,
            // and the same holds for the min length, range and regex creators.
            if (m_bRuleInGroupField)
            {
                if (m_bNeedOnlyRuleBody)
                {
                    sb.Append(CreateMaxLengthBody(Node));
                }
                else
                {
                    sb.AppendFormat(m_sGroupRuleFormat, CreateMaxLengthBody(Node));
                }
            }
            else
            {
                sb.AppendFormat("{0}('{1}',{2});\r\n", m_sPrefix, NormalizeString(((FormField)Node.Parent.Data).Name), CreateMaxLengthBody(Node));
            }
        }

        /// <summary>
        /// Create 'maxlength' rule body only
        /// </summary>
        /// <param name="Node">The node holding the rule element</param>
        private string CreateMaxLengthBody(INode<FormElement> Node)
        {
            // Example: max length 10 gives 'm','r', '10', with the limit quoted as a string.
            return string.Format("'{0}','{1}', '{2}'", NormalizeString(((FormRule)Node.Data).Message), Node.Data.ToString().ToLower(), ((RuleMaxLength)(Node.Data)).MaxLength);
        }

        /// <summary>
        /// Create 'minlength' rule
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the rule element</param>
        private void CreateMinLength(ref StringBuilder sb, INode<FormElement> Node)
        {
            if (m_bRuleInGroupField)
            {
                if (m_bNeedOnlyRuleBody)
                {
                    sb.Append(CreateMinLengthBody(Node));
                }
                else
                {
                    sb.AppendFormat(m_sGroupRuleFormat, CreateMinLengthBody(Node));
                }
            }
            else
            {
                sb.AppendFormat("{0}('{1}',{2});\r\n", m_sPrefix, NormalizeString(((FormField)Node.Parent.Data).Name), CreateMinLengthBody(Node));
            }
        }

        /// <summary>
        /// Create 'minlength' rule body only
        /// </summary>
        /// <param name="Node">The node holding the rule element</param>
        private string CreateMinLengthBody(INode<FormElement> Node)
        {
            return string.Format("'{0}','{1}', '{2}'", NormalizeString(((FormRule)Node.Data).Message), Node.Data.ToString().ToLower(), ((RuleMinLength)(Node.Data)).MinLength);
        }

        /// <summary>
        /// Create 'rangelength' rule
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the rule element</param>
        private void CreateRangeLength(ref StringBuilder sb, INode<FormElement> Node)
        {
            if (m_bRuleInGroupField)
            {
                if (m_bNeedOnlyRuleBody)
                {
                    sb.Append(CreateRangeLengthBody(Node));
                }
                else
                {
                    sb.AppendFormat(m_sGroupRuleFormat, CreateRangeLengthBody(Node));
                }
            }
            else
            {
                sb.AppendFormat("{0}('{1}',{2});\r\n", m_sPrefix, NormalizeString(((FormField)Node.Parent.Data).Name), CreateRangeLengthBody(Node));
            }
        }
        
        /// <summary>
        /// Create 'rangelength' rule body only
        /// </summary>
        /// <param name="Node">The node holding the rule element</param>
        private string CreateRangeLengthBody(INode<FormElement> Node)
        {
            // Example: range 2 to 8 gives 'm','r', array(2,8), with both limits unquoted.
            return string.Format("'{0}','{1}', array({2},{3})", NormalizeString(((FormRule)Node.Data).Message), Node.Data.ToString().ToLower(), ((RuleRangeLength)(Node.Data)).MinLength, ((RuleRangeLength)(Node.Data)).MaxLength);
        }

        /// <summary>
        /// Create 'regex' rule
        /// </summary>
        /// <param name="sb">The string builder for the result</param>
        /// <param name="Node">The node holding the rule element</param>
        private void CreateRegex(ref StringBuilder sb, INode<FormElement> Node)
        {
            if (m_bRuleInGroupField)
            {
                if (m_bNeedOnlyRuleBody)
                {
                    sb.Append(CreateRegexBody(Node));
                }
                else
                {
                    sb.AppendFormat(m_sGroupRuleFormat, CreateRegexBody(Node));
                }
            }
            else
            {
                sb.AppendFormat("{0}('{1}',{2});\r\n", m_sPrefix, NormalizeString(((FormField)Node.Parent.Data).Name), CreateRegexBody(Node));
            }
        }
        
        /// <summary>
        /// Create 'regex' rule body only
        /// </summary>
        /// <param name="Node">The node holding the rule element</param>
        private string CreateRegexBody(INode<FormElement> Node)
        {
            return string.Format("'{0}','{1}','{2}'", NormalizeString(((FormRule)Node.Data).Message), Node.Data.ToString().ToLower(), NormalizeString(((RuleRegex)(Node.Data)).Regex));
        }
    }
}
