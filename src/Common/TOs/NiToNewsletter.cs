/*
 * Contract for a newsletter transfer object: name, e-mail, a subscribed flag held as Boolean, and
 * its Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToNewsletter : NiTo
    {
        String Name { get; set; }
        String Email { get; set; }
        Boolean NewsletterAbonniert { get; set; }
        NiTkNewsletter Tk { get; set; }
    }
}
