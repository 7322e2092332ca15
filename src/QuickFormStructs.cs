/*
 * Models HTML form elements and validation rules as serializable objects, and each one reports
 * through IsValidElement whether its settings are acceptable. Fields keep a per-instance list of
 * rule types they accept, which the FormField constructors fill by calling the virtual
 * FillAcceptedRulesList. AcceptRule then tests a rule's Type against that list. Rules carry a
 * user-facing message, which a subclass can replace in its constructor, and their own validity
 * check.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel ;
using System.Windows.Forms;

namespace HTMLQuickFormPilot
{
    /// <summary>
    /// XmlSerializer only handles derived types it is told about, so each subclass stored where a
    /// FormElement is declared must appear here or serializing it fails.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(RuleEmail))]
    [XmlInclude(typeof(RuleRequired))]
    [XmlInclude(typeof(RuleMinLength))]
    [XmlInclude(typeof(RuleRangeLength))]
    [XmlInclude(typeof(RuleRegex))]
    [XmlInclude(typeof(QuickForm))]
    [XmlInclude(typeof(RuleEmailOrBlank))]
    [XmlInclude(typeof(RuleLettersOnly))]
    [XmlInclude(typeof(RuleAlphanumeric))]
    [XmlInclude(typeof(RuleNumeric))]
    [XmlInclude(typeof(Group))]
    [XmlInclude(typeof(Button))]
    [XmlInclude(typeof(Select))]
    [XmlInclude(typeof(RuleMaxLength))]
    [XmlInclude(typeof(TextField))]
    [XmlInclude(typeof(FormField))]
    [XmlInclude(typeof(Password))]
    [XmlInclude(typeof(TextArea))]
    [XmlInclude(typeof(CheckBox))]
    [XmlInclude(typeof(Radio))]
    [XmlInclude(typeof(HTML))]
    [XmlInclude(typeof(FileUpload))]
    [XmlInclude(typeof(FormRule))]
    [XmlInclude(typeof(Hidden))]
    [XmlInclude(typeof(Header))]
    public abstract class FormElement
    {
        /// <summary>
        /// Each subclass decides what "valid" means for its own settings, from name syntax for
        /// fields to length bounds for rules.
        /// </summary>
        public abstract bool IsValidElement();
    }

    [Serializable]
    public class FormField : FormElement
    {
        protected bool m_bUseValidationRules;
        protected string m_sName = string.Empty;
        protected string m_sTitle = string.Empty;
        /// <summary>
        /// Field initializers run before any constructor body, so this list already exists when the
        /// constructors call FillAcceptedRulesList. It stays empty for types that do not override
        /// that method, such as Button and Hidden, so AcceptRule returns false for them.
        /// </summary>
        protected List<Type> m_SupportedRules = new List<Type>(); // list of supported rules

        public FormField()
        {
            // This virtual call runs the most derived override, e.g. Password's, before the
            // derived constructor body.
            FillAcceptedRulesList();
        }

        public FormField(string sName)
        {
            m_sName = sName;
            FillAcceptedRulesList();
        }

        public override string ToString()
        {
            return m_sName;
        }

        [Description("Please don't use spaces. Starts with a letter or underscore, followed by letters, numbers, or underscores. Must be unique or empty.")]
        public string Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }

        [Description("Title of the form element.")]
        public string Title
        {
            get
            {
                return m_sTitle;
            }
            set
            {
                m_sTitle = value;
            }
        }

        public bool FieldNameMatches()
        {
            // The first character must be a letter, underscore or a character in the range
            // \x7f-\xff. Later characters may also be digits.
            System.Text.RegularExpressions.Regex oRE = new System.Text.RegularExpressions.Regex(@"[a-zA-Z_\x7f-\xff][a-zA-Z0-9_\x7f-\xff]*");
            System.Text.RegularExpressions.MatchCollection oMatches = oRE.Matches(Name);
            // No match at all, e.g. for "123", means no valid start character exists anywhere.
            if (oMatches.Count == 0)
            {
                return false;
            }
            // A match shorter than the whole name means something else is present, so only a match
            // starting at index 0 and spanning every character passes. For "ab-cd" the first match
            // is "ab", length 2 < 5, so false. For "1abc" it is "abc", 3 < 4, so false. For
            // "user_1" it is the full 6, so true.
            if (oMatches[0].Length < Name.Length)
            {
                return false;
            }
            return true;
        }

        public override bool IsValidElement()
        {
            // These checks return early and never reach the regex. A space would also fail it,
            // since it stops the match short.
            if (Name.Length == 0)
                return false;
            if (Name.Contains(" "))
                return false;
            return FieldNameMatches();
        }

        public virtual void FillAcceptedRulesList()
        { 
        }

        /// <summary>
        /// The match is on the exact Type, so a subclass of an accepted rule type is not accepted
        /// unless it is listed itself.
        /// </summary>
        public virtual bool AcceptRule(Type RuleType)
        {
            return m_SupportedRules.Contains(RuleType);
        }

    }


    [Serializable]
    public class Password : FormField
    {
        private int m_iSize = 20;
        private int m_iMaxLength = 20;

        public Password() : base()
        {    
        }

        public Password(string sName) : base(sName)
        { 
        }

        [Description("Size of the password field.")]
        public int Size
        {
            get
            {
                return m_iSize;
            }
            set
            {
                m_iSize = value;
            }
        }

        [Description("Password maximum length.")]
        public int MaxLength
        {
            get
            {
                return m_iMaxLength;
            }
            set
            {
                m_iMaxLength = value;
            }
        }

        /// <summary>
        /// The method appends without clearing, so the list holds these ten types once only because
        /// each constructor calls it once. Calling it again would add duplicates, though Contains
        /// would still give the same answers.
        /// </summary>
        public override void FillAcceptedRulesList()
        {
            m_SupportedRules.Add(typeof(RuleRequired));
            m_SupportedRules.Add(typeof(RuleMinLength));
            m_SupportedRules.Add(typeof(RuleMaxLength));
            m_SupportedRules.Add(typeof(RuleRangeLength));
            m_SupportedRules.Add(typeof(RuleRegex));
            m_SupportedRules.Add(typeof(RuleEmail));
            m_SupportedRules.Add(typeof(RuleEmailOrBlank));
            m_SupportedRules.Add(typeof(RuleLettersOnly));
            m_SupportedRules.Add(typeof(RuleAlphanumeric));
            m_SupportedRules.Add(typeof(RuleNumeric));
        }
    }

    [Serializable]
    public class Button : FormField
    {
        private ButtonType m_ButtonType;
        public Button() : base()
        { 
        }

        public Button(string sName) : base(sName)
        { 
        }

        [Description("Type of the button.")]
        public ButtonType ButtonType
        {
            get
            {
                return m_ButtonType;
            }
            set
            {
                m_ButtonType = value;
            }
        }

    }

    [Serializable]
    public class FormRule : FormElement
    {
        /// <summary>
        /// This is the default shown for any rule whose constructor does not replace it, as
        /// RuleNumeric's does.
        /// </summary>
        protected string m_sMessage = "Please correct";
        public FormRule()
            : base()
        { 
        }

        [Description("Validation message.")]
        public string Message
        {
            get
            {
                return m_sMessage;
            }
            set
            {
                m_sMessage = value;
            }
        }

        /// <summary>
        /// A bare FormRule always reports invalid. Only subclasses that override this can pass.
        /// </summary>
        public override bool IsValidElement()
        {
            return false;
        }

    }

    [Serializable]
    public class RuleRequired : FormRule
    {
        public RuleRequired()
            : base()
        {
        }

        public override bool IsValidElement()
        {
            return true;
        }
        /// <summary>
        /// The method returns a fixed short label rather than the type name, and each rule subclass
        /// supplies its own.
        /// </summary>
        public override string ToString()
        {
            return "Required";
        }
    }

    [Serializable]
    public class RuleRangeLength : FormRule
    {

        private int m_iMinLength = 0;
        private int m_iMaxLength = 30;

        public RuleRangeLength()
            : base()
        {
        }

        [Description("Maximum text length for field.")]
        public int MaxLength
        {
            get
            {
                return m_iMaxLength;
            }
            set
            {
                m_iMaxLength = value;
            }
        }

        [Description("Minimum text length for field.")]
        public int MinLength
        {
            get
            {
                return m_iMinLength;
            }
            set
            {
                m_iMinLength = value;
            }
        }

        public override string ToString()
        {
            return "RangeLength";
        }

        public override bool IsValidElement()
        {
            // The defaults, 0 and 30, pass. MaxLength must be 1 or more, MinLength 0 or more and
            // not above MaxLength.
            return MinLength >= 0 && MaxLength > 0 && MinLength <= MaxLength;
        }


    }

    [Serializable]
    public class Hidden : FormField
    {
        private string m_sValue = string.Empty;

        public Hidden()
            : base()
        {
        
        }

        public Hidden(string sName) : base(sName)
        { 
        }

        [Description("Value of hidden element.")]
        public string Value
        {
            get { return m_sValue; }
            set { m_sValue = value; }

        }

    }

    [Serializable]
    public class RuleNumeric : FormRule
    {

        public RuleNumeric()
            : base()
        {
            // The base constructor has already run, so this assignment replaces "Please correct".
            m_sMessage = "Please enter only digits";
        }


        public override string ToString()
        {
            return "Numeric";
        }

        public override bool IsValidElement()
        {
            // The rule has no settings to check, so every instance reports valid.
            return true;
        }
    }
}
