/*
 * Exposes methods to COM clients, with an AutoDual interface that gives both early- and late-bound
 * access, so script hosted in the app's browsers can call into C#. One entry point forwards a
 * message-send request to a BotFilter bound to a browser id. The other reports whether the bot
 * panel with a given id is switched on.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.WhatsApp.Sender;

namespace zalnoto.UtilsBot
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class JavaScriptConnectSharp
    {
        /// <summary>
        /// A new BotFilter is created for each call, so no filter state carries over between calls
        /// from script.
        /// </summary>
        public void sendMessageBot(int idbrowser, string name, string number, string message, int quant_message, bool isgroup)
        {
            BotFilter botFilter = new BotFilter(idbrowser);
            botFilter.sendMessagesAction(botFilter.getBrowserView(), name, number, message, quant_message, isgroup);
        }

        /// <summary>
        /// Searches the BotView controls placed in the bot frame's layout panel and returns the
        /// StatusActive of the first one whose Id matches. If no control matches, or there are
        /// none, it returns false.
        /// </summary>
        public Boolean activebot(int id)
        {
            List<BotView> bots = ConstantsFrames.botsFrame.listLayoutsBots.Controls.OfType<BotView>().ToList();
            if (bots.Count > 0)
            {
                foreach (BotView bot in bots)
                {
                    if (bot.Id == id)
                    {
                        return bot.StatusActive;
                    }
                }
            }
            return false;
        }
    }
}
