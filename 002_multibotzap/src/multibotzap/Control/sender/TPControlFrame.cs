/*
 * Keeps four views of the message templates in step: the panel of TemplateControl children, the
 * shared ConstantsSender.modelTemplates list, the stored
 * ConstantsConfig.saveSettingsTemplates.listTemplates, and the cbTemplates combo box reached
 * through senderControl. On construction every saved template is rebuilt as a TemplateControl
 * whose flow steps come from loadFlowConfig, which turns each stored name-plus-JSON record into an
 * editor control. FlowMessagesFromControls does the reverse, and the save button writes each panel
 * template's flow back into the stored entry with the same Id before persisting.
 */
using multibotzap.Constants;
using multibotzap.Model;
using zalnoto.Constants;
using Newtonsoft.Json;
using multibotzap.Control.messages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using System.Web.UI;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using UserControl = System.Windows.Forms.UserControl;
using Apiwbitem = multibotzap.Control.messages.Apiwbitem;

namespace multibotzap.Control.sender
{
    public partial class TPControlFrame : UserControl
    {
        /// <summary>
        /// Held only to reach senderControlFrame.cbTemplates, whose items must mirror the Ids of
        /// the templates in the panel.
        /// </summary>
        private SenderControl senderControl;

        public TPControlFrame(SenderControl senderControl)
        {
            InitializeComponent();
            this.senderControl = senderControl;
            // Must follow InitializeComponent, because addTemplate adds controls to
            // panelListTemplates, which only exists after it runs.
            loadConfigs();
        }

        /// <summary>
        /// Shares the settings list by reference, so later Add and RemoveAll calls act on both
        /// names. Null entries are skipped. A null stored list is replaced by an empty one so
        /// addNewTemplateFunction can Add to it.
        /// </summary>
        public void loadConfigs()
        {
            ConstantsSender.modelTemplates = ConstantsConfig.saveSettingsTemplates.listTemplates;
            if(ConstantsSender.modelTemplates != null)
            {
                foreach (ModelTemplates modelTemplate in ConstantsSender.modelTemplates)
                {
                    if(modelTemplate != null)
                        this.addTemplate(modelTemplate);
                }
            }
            else
                ConstantsSender.modelTemplates = new List<ModelTemplates>();
        }

        private void addNewTemplate_Click(object sender, EventArgs e)
        {
            addNewTemplateFunction();
        }

        /// <summary>
        /// Creates an empty template under a unique Id, shows it, registers it in the shared list
        /// and persists immediately, so a new template is saved even before the save button is
        /// pressed.
        /// </summary>
        public void addNewTemplateFunction()
        {
            Random random = new Random();
            // Random.Next excludes its upper bound, so candidates run from TEMPLATE_10000 to
            // TEMPLATE_99998.
            var id = verifyExistsId($"TEMPLATE_{random.Next(10000, 99999)}");
            var template = new ModelTemplates()
            {
                Id = id.ToString(),
                flowTemplates = new List<ModelFlowMessages>()
            };
            addTemplate(template);
            ConstantsSender.modelTemplates.Add(template);
            // Needed when loadConfigs found no stored list: modelTemplates was then a fresh list
            // unknown to the settings, and this assignment links the two before Save.
            ConstantsConfig.saveSettingsTemplates.listTemplates = ConstantsSender.modelTemplates;
            ConstantsConfig.saveSettingsTemplates.Save();
        }

        /// <summary>
        /// Builds the editor control for one template and passes this frame to it. The Id is
        /// appended to the combo box, so combo order follows the order templates are added.
        /// </summary>
        public void addTemplate(ModelTemplates modelTemplates)
        {
            var newAddTemplateControl = new TemplateControl(this);
            newAddTemplateControl.Id = modelTemplates.Id;
            newAddTemplateControl.FlowMessages = loadFlowConfig(modelTemplates.flowTemplates, newAddTemplateControl);
            panelListTemplates.Controls.Add(newAddTemplateControl);
            panelListTemplates.ScrollControlIntoView(newAddTemplateControl);
            senderControl.senderControlFrame.cbTemplates.Items.Add(newAddTemplateControl.Id);
        }

        /// <summary>
        /// Returns id if no template in the shared list already has it; otherwise draws a fresh
        /// candidate and recurses, rechecking the whole list each time. Matching is exact and
        /// case-sensitive. A null list means any id is accepted.
        /// </summary>
        public string verifyExistsId(string id)
        {
            if (ConstantsSender.modelTemplates != null)
            {
                var random = new Random();
                foreach (ModelTemplates crtModelTemplate in ConstantsSender.modelTemplates)
                {
                    if (crtModelTemplate.Id == id.ToString())
                        return verifyExistsId($"TEMPLATE_{random.Next(10000, 99999)}");
                }
            }
            return id;
        }

        /// <summary>
        /// Undoes addTemplate and addNewTemplateFunction together: drops the control, its combo
        /// entry and every stored entry with that Id, then persists at once.
        /// </summary>
        public void removeTemplate(TemplateControl templateControl)
        {
            this.panelListTemplates.Controls.Remove(templateControl);
            senderControl.senderControlFrame.cbTemplates.Items.Remove(templateControl.Id);
            ConstantsConfig.saveSettingsTemplates.listTemplates.RemoveAll(item => item.Id == templateControl.Id.ToString());
            ConstantsConfig.saveSettingsTemplates.Save();
        }

        /// <summary>
        /// Rebuilds editor controls in stored order, choosing the control type from each record's
        /// Name and filling it from that record's JSON ValueObject. Records whose Name matches none
        /// of the five cases are dropped without error.
        /// </summary>
        public List<UserControl> loadFlowConfig(List<ModelFlowMessages> FlowMessages, TemplateControl templateControl)
        {
            List<UserControl> userControls = new List<UserControl>();
            FlowMessages.ForEach(item =>
            {
                switch (item.Name)
                {
                    case "Apiwbitem":
                        var crtApiwbitem = new Apiwbitem(templateControl);
                        var modelWbApi = JsonConvert.DeserializeObject<ModelApiWbLayout>(item.ValueObject);
                        crtApiwbitem.VariablesList = modelWbApi.VariablesList;
                        crtApiwbitem.VariableListIndice = modelWbApi.VariableListIndice;
                        crtApiwbitem.ModelWbConfig = modelWbApi.ServerWbConfig;
                        userControls.Add(crtApiwbitem);
                        break;
                    case "Messageitem":
                        var crtMessagesControle = new Messageitem(templateControl);
                        var resposta = JsonConvert.DeserializeObject<ModelFlowItemsMessage>(item.ValueObject);
                        crtMessagesControle.Resposta = resposta.Resposta;
                        crtMessagesControle.Simulator = resposta.Simulator;
                        crtMessagesControle.LinkPreview = resposta.LinkPreview;
                        crtMessagesControle.ActiveSpinning = resposta.ActiveSpinning;
                        crtMessagesControle.VariablesList = resposta.VariablesList;
                        userControls.Add(crtMessagesControle);
                        break;
                    case "Chatgptitem":
                        var crtChatgptitem = new Chatgptitem(templateControl);
                        var resposta2 = JsonConvert.DeserializeObject<ModelFlowItemsChatGpt>(item.ValueObject);
                        crtChatgptitem.setOrGetItemGpt = resposta2.setOrGetItemGpt;
                        crtChatgptitem.VariablesList = resposta2.VariablesList;
                        userControls.Add(crtChatgptitem);
                        break;
                    case "Mediaitem":
                        var crtMediaitem = new Mediaitem(templateControl);
                        var resposta3 = JsonConvert.DeserializeObject<ModelFlowItemsMedia>(item.ValueObject);
                        crtMediaitem.Media = resposta3.modelMidias;
                        crtMediaitem.MediaIndice = resposta3.MediaIndice;
                        // Only the Recording flag is stored for media steps, so the simulator is
                        // rebuilt holding just that value.
                        crtMediaitem.Simulator = new ModelSimulator() { Recording = resposta3.Recording };
                        userControls.Add(crtMediaitem);
                        break;
                    case "Delayitem":
                        // Delay steps store their ModelHours directly as the JSON, with no wrapper
                        // model.
                        userControls.Add(new Delayitem(templateControl) { HoursValues = JsonConvert.DeserializeObject<ModelHours>(item.ValueObject) });
                        break;
                }
            });
            return userControls;
        }

        /// <summary>
        /// Inverse of loadFlowConfig: each control is serialized into the wrapper model its type
        /// uses, and the control's Name is stored as the record Name. loadFlowConfig later switches
        /// on that Name, so a step reloads only if its control's Name equals one of the five case
        /// labels.
        /// </summary>
        public List<ModelFlowMessages> FlowMessagesFromControls(List<UserControl> controls)
        {
            List<ModelFlowMessages> modelFlowMessages = new List<ModelFlowMessages>();
            foreach (var crt in controls)
            {
                ModelFlowMessages modelFlowMessage = null;
                // Dispatches on the runtime class's short name, so a subclass of one of these
                // controls would not match any case.
                switch (crt.GetType().Name)
                {
                    case "Apiwbitem":
                        var crtApiwbitem = (Apiwbitem)crt;
                        modelFlowMessage = new ModelFlowMessages()
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelApiWbLayout()
                            {
                                VariablesList = crtApiwbitem.VariablesList,
                                VariableListIndice = crtApiwbitem.VariableListIndice,
                                ServerWbConfig = crtApiwbitem.ModelWbConfig
                            }),
                            Name = crtApiwbitem.Name
                        };
                        break;
                    case "Messageitem":
                        var crtMessagesControle = (Messageitem)crt;
                        modelFlowMessage = new ModelFlowMessages()
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsMessage()
                            {
                                Resposta = crtMessagesControle.Resposta,
                                Simulator = crtMessagesControle.Simulator,
                                LinkPreview = crtMessagesControle.LinkPreview,
                                ActiveSpinning = crtMessagesControle.ActiveSpinning,
                                VariablesList = crtMessagesControle.VariablesList
                            }),
                            Name = crtMessagesControle.Name
                        };
                        break;
                    case "Chatgptitem":
                        var crtChatgptitem = (Chatgptitem)crt;
                        modelFlowMessage = new ModelFlowMessages()
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsChatGpt()
                            {
                                setOrGetItemGpt = crtChatgptitem.setOrGetItemGpt,
                                VariablesList = crtChatgptitem.VariablesList,
                            }),
                            Name = crtChatgptitem.Name
                        };
                        break;
                    case "Mediaitem":
                        var crtMediaitem = (Mediaitem)crt;
                        modelFlowMessage = new ModelFlowMessages()
                        {
                            ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsMedia()
                            {
                                modelMidias = crtMediaitem.Media,
                                MediaIndice = crtMediaitem.MediaIndice,
                                Recording = crtMediaitem.Simulator.Recording
                            }),
                            Name = crtMediaitem.Name
                        };
                        break;
                    case "Delayitem":
                        modelFlowMessage = new ModelFlowMessages() { ValueObject = JsonConvert.SerializeObject(((Delayitem)crt).HoursValues), Name = crt.Name };
                        break;
                }
               
                // Controls of any other type leave modelFlowMessage null and are left out of the
                // saved flow.
                if (modelFlowMessage != null)
                    modelFlowMessages.Add(modelFlowMessage);
            }
            return modelFlowMessages;
        }

        /// <summary>
        /// Each panel template's flow is converted and written into the stored entry found by Id,
        /// and a single Save persists them all; the selection then moves back to the first template
        /// in the combo box.
        /// </summary>
        private void saveTemplates_Click(object sender, EventArgs e)
        {
            // ToList takes a snapshot of the panel's TemplateControl children before the loop
            // runs.
            foreach (var templateControl in panelListTemplates.Controls.OfType<TemplateControl>().ToList())
            {
                ConstantsConfig.saveSettingsTemplates.listTemplates.Find(item => item.Id.Equals(templateControl.Id)).flowTemplates = FlowMessagesFromControls(templateControl.FlowMessages);
            }
            ConstantsConfig.saveSettingsTemplates.Save();
            senderControl.senderControlFrame.cbTemplates.SelectedIndex = 0;
        }
    }
}
