/*
 * Keeps the project's attribute styles, style fields and attributes in three lists that only the
 * internal Register methods fill; a stored Attribute registers itself from OnStore. The Create
 * methods and GetAttribute build objects bound to the project without listing them, so lookups see
 * them only after they are registered. Attribute lookups match the owner by reference and the name
 * case-insensitively, and GetCumulatedAttributeValue walks up the AttributeParent chain for
 * inherited values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    /// <summary>
    /// The project's attribute styles, their fields and the stored attributes. Names compare
    /// case-insensitively.
    /// </summary>
    public partial class AttributeManager
    {
        private readonly Project _project;
        /// <summary>
        /// Each list grows only through Register, which skips an object that is already contained.
        /// </summary>
        private readonly List<AttributeStyle> _styles = new List<AttributeStyle>();
        private readonly List<AttributeStyleField> _styleFields = new List<AttributeStyleField>();
        private readonly List<Attribute> _attributes = new List<Attribute>();

        public AttributeManager(Project project)
        {
            _project = project;
        }

        public AttributeStyle CreateNewAttributeStyle()
        {
            // The new style is not in _styles, so GetAllAttributeStyles omits it until it is
            // registered.
            return new AttributeStyle(_project);
        }

        public AttributeStyleField CreateNewAttributeStyleField()
        {
            return new AttributeStyleField(_project);
        }

        public AttributeStyle[] GetAllAttributeStyles()
        {
            return _styles.ToArray();
        }

        public AttributeStyleField[] GetAttributeStyleFields(AttributeStyle attributeStyle)
        {
            // A style with no registered fields gives an empty array.
            return _styleFields.Where(f => f.AttributeStyle == attributeStyle).ToArray();
        }

        /// <summary>
        /// Null when no stored style has that name.
        /// </summary>
        public AttributeStyle GetAttributeStyleByName(string name)
        {
            // If two styles' names differ only in case, the first registered one wins.
            return _styles.FirstOrDefault(s => sameName(s.Name, name));
        }

        /// <summary>
        /// The owner's stored attribute of that name, else a new unstored one.
        /// </summary>
        public Attribute GetAttribute(IAttributeAware owner, string name, AttributeStyleField attributeStyleField)
        {
            // The new attribute is not registered, so each call before it is stored returns
            // another new object.
            return findOwn(owner, name) ?? new Attribute(_project, owner, attributeStyleField) { Name = name };
        }

        /// <summary>
        /// The owner's own value of that attribute, or null.
        /// </summary>
        public object GetAttributeValue(IAttributeAware owner, string name)
        {
            Attribute own = findOwn(owner, name);
            return own == null ? null : own.Value;
        }

        /// <summary>
        /// The owner's own value, else the value of the nearest parent's entailed attribute of that
        /// name, else null.
        /// </summary>
        public object GetCumulatedAttributeValue(IAttributeAware owner, string name)
        {
            Attribute own = findOwn(owner, name);
            if (own != null)
                return own.Value;

            // A parent's attribute that is not entailed does not stop the walk. Example: the
            // parent has "Color" with Entail false and the grandparent has "Color" = red with
            // Entail true, so the result is red.
            for (IAttributeAware parent = owner.AttributeParent; parent != null; parent = parent.AttributeParent)
            {
                Attribute inherited = findOwn(parent, name);
                if (inherited != null && inherited.Entail)
                    return inherited.Value;
            }
            return null;
        }

        internal void Register(AttributeStyle attributeStyle)
        {
            if (!_styles.Contains(attributeStyle))
                _styles.Add(attributeStyle);
        }

        internal void Register(AttributeStyleField attributeStyleField)
        {
            if (!_styleFields.Contains(attributeStyleField))
                _styleFields.Add(attributeStyleField);
        }

        internal void Register(Attribute attribute)
        {
            if (!_attributes.Contains(attribute))
                _attributes.Add(attribute);
        }

        private Attribute findOwn(IAttributeAware owner, string name)
        {
            // Owner is an interface type, so == compares references.
            return _attributes.FirstOrDefault(a => a.Owner == owner && sameName(a.Name, name));
        }

        private static bool sameName(string a, string b)
        {
            // Two null names count as equal.
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
