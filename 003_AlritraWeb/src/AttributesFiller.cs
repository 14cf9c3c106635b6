/*
 * Copies values between an entity object and the controls placed directly inside a container,
 * pairing them by name: a control whose ID is a prefix (txt, cp, lbl or dd) followed by a property
 * name is bound to that property. FillControl pushes entity values into the controls, and
 * FillEntityObject reads edited controls back through SetProperty. Both check every public
 * property of the entity's runtime type against every direct child control, so nested controls are
 * not reached.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using Neo.Framework;
using eWorld.UI;
using Alritra.Core;

namespace Alritra.Web {
	public class AttributesFiller {
		/// <summary>
		/// Controls whose ID matches no property are left untouched, and a null property value
		/// leaves its controls unchanged. For example, a property Name holding "Acme" sets the Text
		/// of a child TextBox with ID txtName.
		/// </summary>
		public static void FillControl (Control control, EntityObject entity) {
			Type type = entity.GetType ();
			PropertyInfo [] properties = type.GetProperties ();

            foreach (PropertyInfo property in properties) {
                foreach (Control ctrl in control.Controls) {
                    
                    object attribute = entity.GetProperty(property.Name);
                    
                    if (attribute != null) {

                        string value = attribute.ToString ();

                        // fill textbox
                        if (ctrl.ID == "txt" + property.Name) {
                            TextBox textBox = (TextBox) ctrl;
                            textBox.Text = value;
                        }

                        // fill popup calendar
                        if (ctrl.ID == "cp" + property.Name) {
                            CalendarPopup calendarPopup = (CalendarPopup) ctrl;
                            // The value passes through its string form, so the property's ToString
                            // output must be text that Convert.ToDateTime can parse.
                            calendarPopup.SelectedDate = Convert.ToDateTime (value) ;
                        }

                        // fill label
                        else if (ctrl.ID == "lbl" + property.Name) {
                            Label label = (Label) ctrl;
                            label.Text = value;
                        }

                        // fill dropdownlist
                        else if (ctrl.ID == "dd" + property.Name) {
                            DropDownList dropDownList = (DropDownList) ctrl;
                            // Every item whose Value equals the text is marked selected; items
                            // that were already selected are not cleared here.
                            foreach (ListItem item in dropDownList.Items)
                                if (item.Value == value)
                                    item.Selected = true;
                        }

                    }

				}
			}
		}


		/// <summary>
		/// Only text boxes, drop-down lists and calendar popups are read; labels are display-only
		/// and are never written back.
		/// </summary>
		public static void FillEntityObject (Control control, EntityObject entity) {
			Type type = entity.GetType ();
			PropertyInfo [] properties = type.GetProperties ();

            foreach (PropertyInfo property in properties) {
                foreach (Control ctrl in control.Controls) {

                    // update textbox
                    if (ctrl.ID == "txt" + property.Name) {
                        TextBox textBox = (TextBox)ctrl;

                        // Text is converted only for string, int and decimal properties; a text
                        // box bound to a property of any other type is ignored. Convert raises
                        // FormatException for text that is not a valid number.
                        if (property.PropertyType == typeof(string)) {
                            entity.SetProperty(property.Name, textBox.Text);
                        }
                        else if (property.PropertyType == typeof(int)) {

                            entity.SetProperty(
                                 property.Name,
                                Convert.ToInt32(textBox.Text));
                        }
                        else if (property.PropertyType == typeof(decimal)) {
                            entity.SetProperty(
                                 property.Name,
                                 Convert.ToDecimal(textBox.Text));
                        }

                    }

                    // update dropdownlist
                    else if (ctrl.ID == "dd" + property.Name) {
                        DropDownList dropDownList = (DropDownList)ctrl;
                        string idValue = dropDownList.SelectedItem.Value;

                        // An empty selected value is stored as 0 instead of being parsed, so a
                        // blank entry maps to id 0.
                        if (idValue == "")
                            entity.SetProperty(property.Name, 0);
                        else
                            entity.SetProperty(property.Name, Convert.ToInt32(idValue));

                    }

                    // update popup calendar
                    else if (ctrl.ID == "cp" + property.Name) {
                        CalendarPopup calendarPopup = (CalendarPopup)ctrl;
                        DateTime calendarValue = calendarPopup.SelectedDate;

                        entity.SetProperty(property.Name, calendarValue);
                    }

                }
			}
		}
	}
}
