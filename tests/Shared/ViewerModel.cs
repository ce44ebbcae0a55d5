using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Model;

/// <summary>
/// The Viewer's model as its constructor leaves it, beginning where the licence check ends, and the
/// reflection and control look-ups that reach its inner parts; shared by the Viewer's test projects.
/// </summary>
internal class ViewerModel
{
    internal static readonly float[] Temperatures = { 4, 5, 6, 9, 10, 7, 5, 1, 3, 5 };

    internal static DataProject Create()
    {
        DataProject model = (DataProject)FormatterServices.GetUninitializedObject(typeof(DataProject));
        Set(model, "_licenseInformation", new string[3]);
        // What the constructor runs after the check.
        ApplicationSettingsProfile.Instance.ApplicationSettingsProfileChanged += (ApplicationSettingsProfile.ApplicationSettingsProfileChangedEventHandler)
            Delegate.CreateDelegate(typeof(ApplicationSettingsProfile.ApplicationSettingsProfileChangedEventHandler), model, "ApplicationSettingsProfile_ApplicationSettingsProfileChanged");
        Call(model, "SetDefaultValues");
        return model;
    }

    /// <summary>
    /// A logger recording of ten hourly values (temperature and humidity) from 2026-01-01 at the start hour, read by the
    /// model's own reading of the converter's output (the XML whose element names are the hidden-string
    /// tokens, and the value list), added as AddPdfFile adds a file read from disk.
    /// </summary>
    internal static DataPDF AddRecording(DataProject model, int id, string file = null, int startHour = 0)
    {
        ValuesListStructArray values = new ValuesListStructArray((uint)Temperatures.Length, 2);
        for (int i = 0; i < Temperatures.Length; i++)
        {
            DateTime time = new DateTime(2026, 1, 1).AddHours(startHour + i);
            values.Add(new MeasurementValue { Channel = 1, Sequence = (uint)i + 1, Value = Temperatures[i], Time = time, State = ValueStatus.OK });
            values.Add(new MeasurementValue { Channel = 2, Sequence = (uint)i + 1, Value = 50 + i, Time = time, State = ValueStatus.OK });
        }
        // A file name of blanks leaves the reading to the converter's output given below.
        DataPDF pdf = new DataPDF(model, " ", id, null, 0, 0);
        if (file != null)
            Set(pdf, "_filename", file);
        // The recording's start and arrival times move with the start hour.
        string xml = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ViewerModel).Assembly.Location), "recording.xml"))
            .Replace("2026-01-01T10:00:00", new DateTime(2026, 1, 1, 10, 0, 0).AddHours(startHour).ToString("s"))
            .Replace("2026-01-01T00:00:00", new DateTime(2026, 1, 1).AddHours(startHour).ToString("s"));
        Call(pdf, "InitFromXML", xml, values);
        Set(pdf, "_joinStartTime", Call(pdf, "CalcStartTime_Base"));
        Set(pdf, "_joinEndTime", Call(pdf, "CalcEndTime_Base"));
        Set(pdf, "_joinStartTimeMin", Call(pdf, "CalcStartTime"));
        Set(pdf, "_joinEndTimeMax", Call(pdf, "CalcPDFgenTime"));
        ((IDictionary)Get(model, "_dataPDFDictionary")).Add(id, pdf);
        Call(model, "SetPdfSelected", id, true);
        EventInfo changed = typeof(DataPDF).GetEvent("DataChanged", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        changed.GetAddMethod(true).Invoke(pdf, new object[] { Delegate.CreateDelegate(changed.EventHandlerType, model, "DataPDFOrManualEntry_DataChanged") });
        Call(model, "SetMasterIndex", id);
        Call(model, "SyncMultiGraphJoinOrderList");
        return pdf;
    }

    internal static Control Find(Control parent, string name)
    {
        foreach (Control child in parent.Controls)
        {
            if (child.Name == name)
                return child;
            Control found = Find(child, name);
            if (found != null)
                return found;
        }
        return null;
    }

    internal static T FindOf<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            if (child is T)
                return (T)child;
            T found = FindOf<T>(child);
            if (found != null)
                return found;
        }
        return null;
    }

    internal static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    internal static object Get(object target, string field)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (info != null)
                return info.GetValue(target);
            PropertyInfo property = type.GetProperty(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (property != null)
                return property.GetValue(target, null);
        }
        throw new MissingMemberException(target.GetType().Name, field);
    }

    internal static T Get<T>(object target, string field)
    {
        return (T)Get(target, field);
    }

    internal static object Call(object target, string method, params object[] args)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                if (m.Name == method && m.GetParameters().Length == args.Length)
                    return m.Invoke(target, args);
            }
        }
        throw new MissingMethodException(target.GetType().Name, method);
    }
}

/// <summary>
/// Closes every form that opens while a call runs (message boxes, dialogs) and keeps their
/// texts; a handler may act on a form before it is closed.
/// </summary>
internal sealed class Dialogs : IDisposable
{
    internal readonly List<string> Seen = new List<string>();
    private readonly Timer _timer = new Timer { Interval = 200 };

    /// <summary>
    /// Acts on the next forms; a form it does not handle is closed.
    /// </summary>
    internal Func<Form, bool> Handle;

    internal Dialogs(Func<Form, bool> handle = null)
    {
        this.Handle = handle;
        this._timer.Tick += (s, e) =>
        {
            foreach (Form form in new List<Form>(GetOpenForms()))
            {
                if (form.GetType().Name == "FormApplication" || form.GetType().Name == "FormProgress" || !form.Visible)
                    continue;
                this.Seen.Add(form.GetType().Name + ": " + TextOf(form));
                if (this.Handle == null || !this.Handle(form))
                    form.Close();
            }
        };
        this._timer.Start();
    }

    /// <summary>
    /// A handler that types the text into the form's text box and presses its OK button.
    /// </summary>
    internal static Func<Form, bool> Enter(string text)
    {
        return form =>
        {
            TextBox box = ViewerModel.FindOf<TextBox>(form);
            Button ok = ViewerModel.Find(form, "buttonOk") as Button;
            if (box == null || ok == null)
                return false;
            box.Text = text;
            Press(ok);
            return true;
        };
    }

    /// <summary>
    /// A handler that presses the first button whose text is one of the answers.
    /// </summary>
    internal static bool Press(Form form, params string[] answers)
    {
        foreach (string answer in answers)
        {
            foreach (Button button in Buttons(form))
            {
                if (button.Text.Replace("&", string.Empty) == answer)
                {
                    Press(button);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Presses the button from the message loop, so that forms it opens are handled too.
    /// </summary>
    internal static void Press(Button button)
    {
        button.BeginInvoke(new Action(button.PerformClick));
    }

    private static IEnumerable<Button> Buttons(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            if (child is Button)
                yield return (Button)child;
            foreach (Button b in Buttons(child))
                yield return b;
        }
    }

    private static IEnumerable<Form> GetOpenForms()
    {
        foreach (Form f in Application.OpenForms)
            yield return f;
    }

    internal static string TextOf(Control control)
    {
        string text = control.Text;
        // Mono's message box draws its message itself.
        FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        if (message != null)
            text += " | " + message.GetValue(control);
        foreach (Control child in control.Controls)
            text += " | " + TextOf(child);
        return text;
    }

    public void Dispose()
    {
        this._timer.Stop();
        this._timer.Dispose();
    }
}
