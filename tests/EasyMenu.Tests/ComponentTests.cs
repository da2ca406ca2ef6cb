/*
 * Checks four behaviours with xUnit. Menu items and separators keep their values through an XML
 * round trip. A CSS classes collection shared with a component collection gains and loses entries
 * as components come and go. CSS classes refuse types that are not menu components. Crypto output
 * depends on its key and is written in hex.
 */
using System;
using System.Xml;
using Xunit;

namespace DrameTec.EasyMenu_Pro.Tests
{
    public class ComponentTests
    {
        /// <summary>
        /// MenuItem.Serialize takes the element by ref and writes its settings as attributes, so
        /// the same node can be handed straight to Deserialize.
        /// </summary>
        private static XmlElement Serialize(ItemBase component)
        {
            XmlElement node = new XmlDocument().CreateElement("component");
            component.Serialize(ref node);
            return node;
        }

        [Fact]
        public void MenuItemAndSeparatorSurviveSerializeDeserialize()
        {
            // AutoHideMenu is set to false so that a non-default value has to survive the round
            // trip. Icon comes back only because AllowsIcon keeps its default of true; the Icon
            // getter returns empty otherwise.
            MenuItem item = new MenuItem("home", "Home", "home.png", "Default.aspx", "_blank", "alert(1)") { AutoHideMenu = false };
            MenuItem itemCopy = new MenuItem();
            itemCopy.Deserialize(Serialize(item));
            Assert.Equal(new object[] { "home", "Home", "home.png", "Default.aspx", "_blank", "alert(1)", false, true },
                new object[] { itemCopy.ID, itemCopy.InnerHtml, itemCopy.Icon, itemCopy.Url, itemCopy.UrlTarget, itemCopy.OnClientClick, itemCopy.AutoHideMenu, itemCopy.AllowsIcon });

            MenuSeparator separator = new MenuSeparator("sep", "<b>-</b>") { AllowsIcon = true };
            MenuSeparator separatorCopy = new MenuSeparator();
            separatorCopy.Deserialize(Serialize(separator));
            Assert.Equal(new object[] { "sep", "<b>-</b>", true }, new object[] { separatorCopy.ID, separatorCopy.InnerHtml, separatorCopy.AllowsIcon });
        }

        [Fact]
        public void ClassesComeAndGoWithTheirComponents()
        {
            CSSClassesCollection classes = new CSSClassesCollection();
            MenuItemBaseCollection components = new MenuItemBaseCollection(classes);
            CSSClasses custom = new CSSClasses(typeof(MenuItem), "my", "", "", "", "", "", "", "", "", "", "", "");
            classes.Add(custom);

            // The second item with ID "a" is refused with -1. Separators without an ID are all
            // accepted, so the fourth added component lands at index 3.
            components.Add(new MenuItem("a"));
            components.Add(new MenuSeparator("sep"));
            Assert.Equal(-1, components.Add(new MenuItem("a")));
            components.Add(new MenuSeparator());
            Assert.Equal(3, components.Add(new MenuSeparator()));
            Assert.False(components[0].Equals(null));
            // Two entries remain: the custom classes for MenuItem, which are kept and not replaced
            // by a default, and one added for MenuSeparator.
            Assert.Equal(2, classes.Count);
            Assert.Same(custom, classes[typeof(MenuItem)]);

            // Index 0 holds the only MenuItem, so its classes go with it. The separator entry
            // stays and is keyed by the type's full name.
            components.Remove(0);
            Assert.Single(classes);
            Assert.Equal(typeof(MenuSeparator).FullName, classes[0].ObjectType);
        }

        [Fact]
        public void ClassesRefuseATypeThatIsNoMenuComponent()
        {
            // EasyMenu is a Control but not an ItemBase, so it is refused just like string, with
            // either constructor.
            Assert.Throws<MemberNotDerivedFromMenuComponent>(() => new CSSClasses(typeof(string)));
            Assert.Throws<MemberNotDerivedFromMenuComponent>(() => new CSSClasses(typeof(EasyMenu), "", "", "", "", "", "", "", "", "", "", "", ""));
        }

        [Fact]
        public void CryptoEncodesWithTheKeyAndHashesWithMD5()
        {
            Crypto crypto = new Crypto();
            // The key can be passed to Encode or to the constructor with the same result. Changing
            // the key changes the 32 uppercase hex digits.
            string encoded = crypto.Encode("menu", "0123456789abcdef");
            Assert.Matches("^[0-9A-F]{32}$", encoded);
            Assert.Equal(encoded, new Crypto("0123456789abcdef").Encode("menu"));
            Assert.NotEqual(encoded, crypto.Encode("menu", "fedcba9876543210"));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", crypto.GetMD5Hash("abc"));
        }
    }
}
