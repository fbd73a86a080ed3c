/*
 * Builds the message-contract entry objects of the XSDContractData namespace, either from plain
 * values or from device-status and device-information objects. Every method is static, keeps no
 * state and returns a newly created entry, so calls can come in any order. The
 * IDENTIFICATION_ENTRY that most methods take can be built by XMLMapGartedorIdentificationEntry.
 * The XMLMapGartedorDeviceAlertEventEntry overloads are chosen by source type and copy alert,
 * tray, toner or USB data element by element. The two XMLMapGartedorSmnDeviceInfoEntry overloads
 * flatten input trays, output options, scanners and toners into one
 * CONSTITUTION_INFORMATION_ENTRY, gathering a combined option_unit list on the way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NordeTia.MessageBroker.XSDContractData;

namespace NordeTia
{
    /// <summary>
    /// The class has no fields and only static methods, so no instance is needed and calls cannot
    /// affect one another.
    /// </summary>
    public class XMLMapperForSenders
    {
        /// <summary>
        /// Places the given identification entry, job reference id and status filter id into a new
        /// job-id entry exactly as passed. No argument is checked, so null values are stored as
        /// null.
        /// </summary>
        public static LMN_GARTEDOR_JOB_ID_ENTRY XMLMapGartedorLnmInitEntry(
            IDENTIFICATION_ENTRY idEntry,
            string jobId,
            string jobStatusFilterId)
        {
            return new LMN_GARTEDOR_JOB_ID_ENTRY
            {
                identification_information = idEntry,
                job_reference_id = jobId,
                job_status_filter_id = jobStatusFilterId
            };
        }


        /// <summary>
        /// Only identification_information is assigned; every other member of the exit entry keeps
        /// the default of its contract type.
        /// </summary>
        public static LMN_GARTEDOR_EXIT_ENTRY XMLMapLmnGartedorExitEntry(IDENTIFICATION_ENTRY idEntry)
        {
            return new LMN_GARTEDOR_EXIT_ENTRY
            {
                identification_information = idEntry
            };
        }

        /// <summary>
        /// Has the same shape as XMLMapLmnGartedorExitEntry but returns the GARTEDOR_SMN exit type;
        /// again only the identification entry is set.
        /// </summary>
        public static GARTEDOR_SMN_EXIT_ENTRY XMLMapGartedorSmnExitEntry(IDENTIFICATION_ENTRY idEntry)
        {
            return new GARTEDOR_SMN_EXIT_ENTRY
            {
                identification_information = idEntry
            };
        }

        /// <summary>
        /// page_count is stored even when isPageCountSpecified is false. Only the paired Specified
        /// flag says whether the count is meant to be present, so a caller passing (0, false) and
        /// one passing (5, false) both mark the count as absent.
        /// </summary>
        public static SMN_GARTEDOR_PAGE_ENTRY XMLMapGartedorLnmPageEntry(IDENTIFICATION_ENTRY idEntry, int pageCount, bool isPageCountSpecified)
        {
            return new SMN_GARTEDOR_PAGE_ENTRY
            {
                identification_information = idEntry,
                page_count = pageCount,
                page_countSpecified = isPageCountSpecified
            };
        }


        /// <summary>
        /// The parameters come in the order printer, job name, reference id, while the initializer
        /// lists job name first. Positional callers must follow the signature, or the printer and
        /// job names end up swapped.
        /// </summary>
        public static IDENTIFICATION_ENTRY XMLMapGartedorIdentificationEntry(string printerName, string jobName, string jobReferenceID)
        {
            return new IDENTIFICATION_ENTRY
            {
                job_name = jobName,
                job_reference_id = jobReferenceID,
                printer_name = printerName
            };
        }

        /// <summary>
        /// Does not take a prebuilt IDENTIFICATION_ENTRY; instead it creates one from the first
        /// three strings, then nests the status and complete-information strings in a
        /// JOB_STATUS_ENTRY under information.
        /// </summary>
        public static SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY XMLMapGartedorSmnJobStatusEventEntry
            (string printerName, string jobName, string jobReferenceId, string status, string completeInformation, int printedPages, bool isPrintedPagesSpecified)
        {
            SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY outputData = new SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY();
            outputData.identification_information = new IDENTIFICATION_ENTRY();
            outputData.identification_information.job_name = jobName;
            outputData.identification_information.job_reference_id = jobReferenceId;
            outputData.identification_information.printer_name = printerName;

            outputData.information = new JOB_STATUS_INFORMATION_EVENT_ENTRY();
            outputData.information.job_status = new JOB_STATUS_ENTRY();
            outputData.information.job_status.complete_information = completeInformation;
            outputData.information.job_status.status = status;

            // optional_information is always allocated, even when no page count is supplied.
            // Example: printedPages 12 with isPrintedPagesSpecified false leaves printed_pages at
            // its default and printed_pagesSpecified false, so the 12 is dropped.
            outputData.optional_information = new OPTIONAL_INFORMATION_STATUS_ENTRY();
            if (isPrintedPagesSpecified)
            {
                outputData.optional_information.printed_pages = printedPages;
                outputData.optional_information.printed_pagesSpecified = isPrintedPagesSpecified;
            }

            return outputData;
        }


        /// <summary>
        /// Four-array overload for KDDeviceStatus sources. It converts alerts, input-tray remains
        /// and toner remains into their XSD counterparts, and each null or empty array leaves the
        /// matching output array null.
        /// </summary>
        public static SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY XMLMapGartedorDeviceAlertEventEntry
            (IDENTIFICATION_ENTRY idEntry,
            KDDeviceStatus.ALERT_INFORMATION_ENTRY[] alertInformationEntry,
            KDDeviceStatus.INPUT_TRAY_REMAIN_INFORMATION_ENTRY[] inputTrayRemainInfoEntry,
            KDDeviceStatus.TONER_REMAIN_INFORMATION_ENTRY[] tonerRemainInfoEntry)

        {
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY outputData = new SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY();

            outputData.identification_information = new IDENTIFICATION_ENTRY();
            outputData.identification_information = idEntry;

            // A null array and a zero-length array are treated alike: information is left null
            // rather than set to an empty array.
            if (alertInformationEntry != null && alertInformationEntry.Length != 0)
            {
                // Output alerts line up index by index with the source. priority, type and
                // status_identifier are copied as they stand, with no check on whether they are
                // set.
                outputData.information = new ALERT_INFORMATION_ENTRY[alertInformationEntry.Length];
                for (int i = 0; i < alertInformationEntry.Length; i++)
                {
                    outputData.information[i] = new ALERT_INFORMATION_ENTRY();
                    outputData.information[i].priority = alertInformationEntry[i].priority;
                    outputData.information[i].type = alertInformationEntry[i].type;
                    outputData.information[i].status_identifier = alertInformationEntry[i].status_identifier;
                }
            }

            // Each tray keeps its name and always gets a new PAPER_REMAIN_ENTRY. The source
            // remain.Item is then sorted into either a numeric level or a textual exist value.
            if (inputTrayRemainInfoEntry != null && inputTrayRemainInfoEntry.Length != 0)
            {
                outputData.input_tray_remain_information = new INPUT_TRAY_REMAIN_INFORMATION_ENTRY[inputTrayRemainInfoEntry.Length];
                for (int i = 0; i < inputTrayRemainInfoEntry.Length; i++)
                {
                    outputData.input_tray_remain_information[i] = new INPUT_TRAY_REMAIN_INFORMATION_ENTRY();
                    outputData.input_tray_remain_information[i].name = inputTrayRemainInfoEntry[i].name;
                    int paperLevel = 0;
                    outputData.input_tray_remain_information[i].remain = new PAPER_REMAIN_ENTRY();
                    // Item is turned into text and parsed as an int. Example: Item 50 gives "50",
                    // so level becomes 50 and levelSpecified true; Item "EMPTY" fails the parse,
                    // so exist becomes "EMPTY" and level stays unspecified. An Item of 0 also
                    // parses, so it becomes level 0, not an exist value.
                    if (int.TryParse(inputTrayRemainInfoEntry[i].remain.Item.ToString(), out paperLevel))
                    {
                        outputData.input_tray_remain_information[i].remain.level = paperLevel;
                        outputData.input_tray_remain_information[i].remain.levelSpecified = true;
                    }
                    else
                        outputData.input_tray_remain_information[i].remain.exist = inputTrayRemainInfoEntry[i].remain.Item.ToString();
                }
            }

            // Toner entries are copied in source order. As with the other arrays, null or empty
            // input leaves toner_remain_information null.
            if (tonerRemainInfoEntry != null && tonerRemainInfoEntry.Length != 0)
            {
                outputData.toner_remain_information = new TONER_REMAIN_INFORMATION_ENTRY[tonerRemainInfoEntry.Length];
                for (int i = 0; i < tonerRemainInfoEntry.Length; i++)
                {
                    outputData.toner_remain_information[i] = new TONER_REMAIN_INFORMATION_ENTRY();
                    // type and hardware_low_detection are stored as the text of their source
                    // values through ToString. remain and remainSpecified are copied as a pair, so
                    // an unspecified remain stays unspecified.
                    outputData.toner_remain_information[i].type = tonerRemainInfoEntry[i].type.ToString();
                    outputData.toner_remain_information[i].remain = tonerRemainInfoEntry[i].remain;
                    outputData.toner_remain_information[i].remainSpecified = tonerRemainInfoEntry[i].remainSpecified;
                    outputData.toner_remain_information[i].hardware_low_detection = tonerRemainInfoEntry[i].hardware_low_detection.ToString();
                }
            }
            return outputData;
        }




        /// <summary>
        /// Overload for alerts that already use the XSD ALERT_INFORMATION_ENTRY type. Each alert is
        /// re-created instead of reused, and only the members that are actually set are carried
        /// over.
        /// </summary>
        public static SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY XMLMapGartedorDeviceAlertEventEntry
            (IDENTIFICATION_ENTRY idEntry,
            ALERT_INFORMATION_ENTRY[] alertInformationEntry)

        {
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY outputData = new SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY();

            outputData.identification_information = new IDENTIFICATION_ENTRY();
            outputData.identification_information = idEntry;

            if (alertInformationEntry != null && alertInformationEntry.Length != 0)
            {
                outputData.information = new ALERT_INFORMATION_ENTRY[alertInformationEntry.Length];
                for (int i = 0; i < alertInformationEntry.Length; i++)
                {
                    outputData.information[i] = new ALERT_INFORMATION_ENTRY();

                    // priority and its flag are copied only when the source marks priority as
                    // specified. Otherwise the new alert keeps the default priority with
                    // prioritySpecified false.
                    if (alertInformationEntry[i].prioritySpecified)
                    {
                        outputData.information[i].priority = alertInformationEntry[i].priority;
                        outputData.information[i].prioritySpecified = alertInformationEntry[i].prioritySpecified;
                    }

                    // Both a null type and an empty string leave the output type at its default,
                    // so "" is not passed on.
                    if (alertInformationEntry[i].type != null && alertInformationEntry[i].type.Length > 0)
                    {
                        outputData.information[i].type = alertInformationEntry[i].type;
                    }
                    outputData.information[i].status_identifier = alertInformationEntry[i].status_identifier;
                }
            }

            return outputData;
        }

        //JobcompletationMonitoring LLP対応　lnmd向けデバイスアラート情報
        public static SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY XMLMapGartedorDeviceAlertEventEntry
            (IDENTIFICATION_ENTRY idEntry,
            KDDeviceStatusNoEvent.ALERT_INFORMATION_ENTRY[] alertInformationEntry)

        {
            // Takes KDDeviceStatusNoEvent alerts. Unlike the XSD-typed overload, priority is
            // copied unconditionally and prioritySpecified is forced to true, so every output
            // alert claims a priority, even when the source value is just the type default.
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY outputData = new SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY();

            outputData.identification_information = new IDENTIFICATION_ENTRY();
            outputData.identification_information = idEntry;

            if (alertInformationEntry != null && alertInformationEntry.Length != 0)
            {
                outputData.information = new ALERT_INFORMATION_ENTRY[alertInformationEntry.Length];
                for (int i = 0; i < alertInformationEntry.Length; i++)
                {
                    outputData.information[i] = new ALERT_INFORMATION_ENTRY();
                    outputData.information[i].priority = alertInformationEntry[i].priority;
                    outputData.information[i].prioritySpecified = true;
                    // As in the XSD-typed overload, a null or empty type is not copied, while
                    // status_identifier is always copied.
                    if (alertInformationEntry[i].type != null && alertInformationEntry[i].type.Length > 0)
                    {
                        outputData.information[i].type = alertInformationEntry[i].type;
                    }
                    outputData.information[i].status_identifier = alertInformationEntry[i].status_identifier;
                }
            }
            return outputData;
        }

        //debug用にXMLMapGartedorDeviceAlertEventEntryを追加
        public static SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY XMLMapGartedorDeviceAlertEventEntry
            (IDENTIFICATION_ENTRY idEntry,
            KDDeviceStatus.ALERT_INFORMATION_ENTRY[] alertInformationEntry)

        {
            // The body matches the KDDeviceStatusNoEvent overload but reads KDDeviceStatus alerts,
            // and it has no tray or toner arrays. Because several two-argument overloads accept
            // reference types, a bare null second argument is ambiguous at compile time and must
            // be cast to pick one.
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY outputData = new SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY();

            outputData.identification_information = new IDENTIFICATION_ENTRY();
            outputData.identification_information = idEntry;

            if (alertInformationEntry != null && alertInformationEntry.Length != 0)
            {
                outputData.information = new ALERT_INFORMATION_ENTRY[alertInformationEntry.Length];
                for (int i = 0; i < alertInformationEntry.Length; i++)
                {
                    outputData.information[i] = new ALERT_INFORMATION_ENTRY();
                    outputData.information[i].priority = alertInformationEntry[i].priority;
                    outputData.information[i].prioritySpecified = true;
                    if (alertInformationEntry[i].type != null && alertInformationEntry[i].type.Length > 0)
                    {
                        outputData.information[i].type = alertInformationEntry[i].type;
                    }
                    outputData.information[i].status_identifier = alertInformationEntry[i].status_identifier;
                }
            }
            return outputData;
        }

        //V1.2.2.20 からUSB抜き差し用にデータ変換を追加
        public static SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY XMLMapGartedorDeviceAlertEventEntry
            (IDENTIFICATION_ENTRY idEntry,
            USB_ALERT_INFORMATION_ENTRY usbAlertInformationEntry)

        {
            // Builds an alert event that carries USB information instead of alert entries.
            // information, tray and toner arrays are never set here.
            SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY outputData = new SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY();

            outputData.identification_information = new IDENTIFICATION_ENTRY();
            outputData.identification_information = idEntry;

            // A null USB entry leaves usb_information null. A non-null entry always creates
            // usb_information, even when neither code is flagged as specified, so the result can
            // hold an empty USB block.
            if (usbAlertInformationEntry != null)
            {
                outputData.usb_information = new USB_ALERT_INFORMATION_ENTRY();

                // Each code is copied together with its Specified flag only when that flag is
                // true. Example: code1Specified true and code2Specified false gives code1 set and
                // code2 left at its default, unflagged.
                if (usbAlertInformationEntry.code1Specified)
                {
                    outputData.usb_information.code1 = usbAlertInformationEntry.code1;
                    outputData.usb_information.code1Specified = usbAlertInformationEntry.code1Specified;
                }

                if (usbAlertInformationEntry.code2Specified)
                {
                    outputData.usb_information.code2 = usbAlertInformationEntry.code2;
                    outputData.usb_information.code2Specified = usbAlertInformationEntry.code2Specified;
                }
            }
            return outputData;
        }


        /// <summary>
        /// Converts a CONSTITUTION_INFORMATION_ENTRY into a new one. On the way it renames the
        /// bypass tray, classifies output options by name, keeps one scanner as an option, renames
        /// two toner types and drops waste toner boxes. Input trays, kept output options and the
        /// chosen scanner are collected in optionList, in that order, and stored as option_unit at
        /// the end.
        /// </summary>
        public static SMN_GARTEDOR_DEVICE_INFO_ENTRY XMLMapGartedorSmnDeviceInfoEntry
            (IDENTIFICATION_ENTRY idEntry,
            CONSTITUTION_INFORMATION_ENTRY information)
        {
            SMN_GARTEDOR_DEVICE_INFO_ENTRY outputData = new SMN_GARTEDOR_DEVICE_INFO_ENTRY();

            outputData.identification_information = idEntry;

            // With null information only identification_information is set and
            // outputData.information stays null.
            if (information != null)
            {
                // optionList gathers entries from three sources in a fixed order: all input trays
                // first, then recognised output options, then at most one scanner. This order
                // becomes the order of the final option_unit array.
                List<OPTION_UNIT_INFORMATION_ENTRY> optionList = new List<OPTION_UNIT_INFORMATION_ENTRY>();

                outputData.information = new CONSTITUTION_INFORMATION_ENTRY();
                outputData.information.product_name = new PRODUCT_NAME_ENTRY();
                outputData.information.product_name.name = information.product_name.name;
                outputData.information.product_name.absolute_name = information.product_name.absolute_name;

                // tempAL is an untyped ArrayList that only ever receives INPUT_INFORMATION_ENTRY
                // objects, which lets the ToArray(typeof(...)) call below produce a correctly
                // typed array for the cast.
                ArrayList tempAL = new ArrayList();
                if (information.input != null)
                {
                    for (int i = 0; i < information.input.Length; i++)
                    {
                        // Equals is an exact, case-sensitive match, so only a tray named exactly
                        // "BYPASS" is shown as "MP Tray". The INTRAY option entry built later in
                        // this loop keeps the raw source name, so the same tray appears as "MP
                        // Tray" in input but as "BYPASS" in option_unit.
                        INPUT_INFORMATION_ENTRY temp = new INPUT_INFORMATION_ENTRY();

                        //BYPASSトレイの場合は名称をLMNDの名称表示に
                        if(information.input[i].name.Equals("BYPASS"))
                        {
                            temp.name = "MP Tray";
                        }
                        else
                        {
                            temp.name = information.input[i].name;
                        }
                        temp.absolute_name = information.input[i].absolute_name;
                        temp.media_size = information.input[i].media_size;
                        temp.media_type = information.input[i].media_type;
                        // max_capacity is copied only when the source flags it, so an unflagged
                        // capacity is not passed on as a false 0.
                        if (information.input[i].max_capacitySpecified)
                        {
                            temp.max_capacity = information.input[i].max_capacity;
                            temp.max_capacitySpecified = true;
                        }
                        // A new PAPER_REMAIN_ENTRY is filled member by member instead of sharing
                        // the source object. A tray with no remain keeps temp.remain null.
                        if (information.input[i].remain != null)
                        {
                            PAPER_REMAIN_ENTRY remain = new PAPER_REMAIN_ENTRY();
                            remain.exist = information.input[i].remain.exist;
                            remain.level = information.input[i].remain.level;
                            remain.levelSpecified = information.input[i].remain.levelSpecified;
                            temp.remain = remain;
                        }
                        temp.disable_status = information.input[i].disable_status;
                        tempAL.Add(temp);

                        // Every input tray also becomes an INTRAY option unit, whatever its name,
                        // so the trays always lead the option_unit list.
                        OPTION_UNIT_INFORMATION_ENTRY optionUnitInfo = new OPTION_UNIT_INFORMATION_ENTRY();
                        optionUnitInfo.type = "INTRAY";
                        optionUnitInfo.name = information.input[i].name;
                        optionUnitInfo.absolute_name = information.input[i].absolute_name;
                        optionList.Add(optionUnitInfo);

                    }
                    // tempAL holds one entry per source tray, so this is false only for a
                    // zero-length input array; in that case input stays null instead of being set
                    // to an empty array.
                    if (tempAL.Count > 0)
                    {
                        outputData.information.input = (INPUT_INFORMATION_ENTRY[])tempAL.ToArray(typeof(INPUT_INFORMATION_ENTRY));
                    }
                }

                if (information.option_unit != null)
                {
                    for (int i = 0; i < information.option_unit.Length; i++)
                    {
                        // Each output option is classified by its name. Exact display names are
                        // matched first, and any other name falls to the code-prefix checks in the
                        // default branch.
                        OPTION_UNIT_INFORMATION_ENTRY temp = new OPTION_UNIT_INFORMATION_ENTRY();

                        bool isOption = true;
                        switch (information.option_unit[i].name)
                        {
                            case "Job Separator": //JS-7010
                                temp.type = "JOB_SEPARATOR";
                                break;
                            case "Hanger Finisher": //DF-8010
                            case "Simple Finisher":
                            case "Inner Finisher":
                            case "Document Finisher":
                                temp.type = "FINISHER";
                                break;
                            case "Mailbox": //MT-9010
                                temp.type = "MAILBOX";
                                break;
                            case "Booklet Folder": //BF-8010
                                temp.type = "BOOKLET";
                                break;
                            case "Finisher Bridge":
                                temp.type = "BRIDGE";
                                break;
                            case "Punch Unit":
                                temp.type = "OUTTRAY";
                                break;
                            case "Z Folder":
                                temp.type = "FOLDING_UNIT";
                                break;
                            case "Inner Shift Tray":
                                temp.type = "INNER_SHIFT_TRAY";
                                break;
                            default:
                                // The prefix checks use Contains and run in a fixed order: DF-,
                                // MT-, BF-, JS-, ZF-. The first hit wins. Example: "DF-7120" gives
                                // FINISHER; "JS-7110" gives INNER_SHIFT_TRAY, while "JS-7010"
                                // gives JOB_SEPARATOR.
                                if (information.option_unit[i].name.Contains("DF-"))
                                {
                                    temp.type = "FINISHER";
                                }
                                else if (information.option_unit[i].name.Contains("MT-"))
                                {
                                    temp.type = "MAILBOX";  //20200703以前MAILBOX_TRAYだったの修正
                                }
                                else if (information.option_unit[i].name.Contains("BF-"))
                                {
                                    temp.type = "BOOKLET";
                                }
                                else if (information.option_unit[i].name.Contains("JS-"))
                                {
                                    //JS-7110だった場合はInnerShiftTray扱いにする
                                    if (information.option_unit[i].name.Contains("JS-7110"))
                                    {
                                        temp.type = "INNER_SHIFT_TRAY";
                                    }
                                    else
                                    {
                                        temp.type = "JOB_SEPARATOR";
                                    }
                                }
                                else if (information.option_unit[i].name.Contains("ZF-"))
                                {
                                    temp.type = "FOLDING_UNIT";
                                }
                                else
                                {
                                    // A name that matches neither an exact case nor any prefix is
                                    // left out of option_unit entirely instead of getting a
                                    // default type.
                                    isOption = false;
                                }
                                break;
                        }
                        // Recognised options keep their source name and absolute name unchanged;
                        // only the type comes from the mapping above.
                        if (isOption)
                        {
                            temp.absolute_name = information.option_unit[i].absolute_name;
                            temp.name = information.option_unit[i].name;
                            optionList.Add(temp);

                        }
                    }
                }

                // Every scanner is copied into scanner_information, but at most one of them is
                // also added to optionList, as a SCANNER option.
                if (information.scanner_information != null)
                {
                    ArrayList scannerAL = new ArrayList();

                    bool isScanner = false;
                    OPTION_UNIT_INFORMATION_ENTRY tempDPInfo = null;
                    OPTION_UNIT_INFORMATION_ENTRY tempSPInfo = null;

                    for (int i = 0; i < information.scanner_information.Length; i++)
                    {
                        SCANNER_INFORMATION_ENTRY scannerInfo = new SCANNER_INFORMATION_ENTRY();
                        scannerInfo.absolute_name = information.scanner_information[i].absolute_name;
                        scannerInfo.max_capacity = information.scanner_information[i].max_capacity;
                        scannerInfo.name = information.scanner_information[i].name;
                        scannerAL.Add(scannerInfo);

                        // tempDPInfo and tempSPInfo are overwritten on each matching pass, so each
                        // ends up holding the last "Document Processor" entry or the last other
                        // entry respectively.
                        if (information.scanner_information[i].name == "Document Processor") //20200703 DADFだった場合は設定を変更
                        {
                            isScanner = true;

                            tempDPInfo = new OPTION_UNIT_INFORMATION_ENTRY();
                            tempDPInfo.absolute_name = information.scanner_information[i].name;
                            tempDPInfo.name = information.scanner_information[i].absolute_name;
                            tempDPInfo.type = "SCANNER";
                        }
                        else
                        {
                            tempSPInfo = new OPTION_UNIT_INFORMATION_ENTRY();
                            tempSPInfo.absolute_name = information.scanner_information[i].name;
                            tempSPInfo.name = information.scanner_information[i].absolute_name;
                            tempSPInfo.type = "SCANNER";
                        }
                    }

                    // A "Document Processor" anywhere in the list takes precedence. Example:
                    // ["Document Processor", "X"] adds only the processor; ["X", "Y"] adds only
                    // "Y". An empty scanner array adds nothing, since both holders stay null.
                    if (isScanner)//dadfの場合
                    {
                        if (tempDPInfo != null)
                        {
                            optionList.Add(tempDPInfo);
                        }

                    }
                    else //spadfの場合
                    {
                        if (tempSPInfo != null)
                        {
                            optionList.Add(tempSPInfo);
                        }

                    }

                    // As with trays, a zero-length scanner array leaves scanner_information null.
                    if (scannerAL.Count > 0)
                    {
                        outputData.information.scanner_information = (SCANNER_INFORMATION_ENTRY[])scannerAL.ToArray(typeof(SCANNER_INFORMATION_ENTRY));
                    }
                }

                // Toner entries are copied with their names kept and their types normalised, then
                // filtered before they are stored as consumable_unit_information.
                if (information.consumable_unit_information != null)
                {
                    ArrayList tonerAL = new ArrayList();

                    for (int i = 0; i < information.consumable_unit_information.Length; i++)
                    {
                        TONER_INFORMATION_ENTRY temp = new TONER_INFORMATION_ENTRY();
                        temp.name = information.consumable_unit_information[i].name;

                        // Only the two exact TOERN_ spellings are rewritten to the matching TONER_
                        // spellings. Every other type string passes through unchanged.
                        if (information.consumable_unit_information[i].type == "TOERN_CONTAINER_BLACK")
                        {
                            temp.type = "TONER_CONTAINER_BLACK";
                        }
                        else if(information.consumable_unit_information[i].type == "TOERN_CONTAINER_BLACK_2")
                        {
                            temp.type = "TONER_CONTAINER_BLACK_2";
                        }
                        else
                        {
                            temp.type = information.consumable_unit_information[i].type;
                        }

                        // A new status entry copies Item and ItemElementName as they stand, so the
                        // choice element name still tells which kind of value Item holds.
                        TONER_STATUS_ENTRY status = new TONER_STATUS_ENTRY();
                        status.Item = information.consumable_unit_information[i].status.Item;
                        status.ItemElementName = information.consumable_unit_information[i].status.ItemElementName;

                        temp.status = status;

                        //20200703 wasteトナーボックスは不要対応
                        if (temp.type != "WASTE_TONER_BOX")
                        {
                            // The WASTE_TONER_BOX test runs on the type after renaming, so such
                            // entries are built and then dropped, and never reach
                            // consumable_unit_information. If every entry is a waste box, the
                            // array stays null.
                            tonerAL.Add(temp);
                        }
                    }
                    // tonerAL can be empty even for a non-empty source because of the waste-box
                    // filter; in that case consumable_unit_information remains null.
                    if (tonerAL.Count > 0)
                    {
                        outputData.information.consumable_unit_information = (TONER_INFORMATION_ENTRY[])tonerAL.ToArray(typeof(TONER_INFORMATION_ENTRY));
                    }
                }

                //OPTION_UNIT_INFORMATION格納処理
                if (optionList.Count > 0)
                {
                    // The list is copied into a new array index by index, keeping the tray,
                    // option, scanner order. With nothing collected, option_unit stays null in
                    // this overload.
                    outputData.information.option_unit = new OPTION_UNIT_INFORMATION_ENTRY[optionList.Count];
                    for (int i = 0; i < optionList.Count; i++)
                    {
                        outputData.information.option_unit[i] = optionList[i];
                    }
                }
            }

            return outputData;
        }

        //20230505 新しい機種のデバイス情報を取得するXMLをマッピングするメソッド
        public static SMN_GARTEDOR_DEVICE_INFO_ENTRY XMLMapGartedorSmnDeviceInfoEntry
            (IDENTIFICATION_ENTRY idEntry,
            KDDeviceInformation.get_device_identification_informationResponse deviceIdentificationResponse,
            KDDeviceInformation.get_device_constitution_informationResponse deviceConstitutionResponse)
        {
            // Newer-model variant that reads the product name from the identification response and
            // everything else from the constitution response. It applies the same renaming and
            // classification rules as the older overload, and it additionally turns a typed paper
            // remain value into level and exist.
            SMN_GARTEDOR_DEVICE_INFO_ENTRY outputData = new SMN_GARTEDOR_DEVICE_INFO_ENTRY();

            outputData.identification_information = idEntry;
            // Whether the constitution part is built depends only on the identification response
            // having information. When it is null, only identification_information is set and the
            // constitution response is not read at all.
            if (deviceIdentificationResponse.information != null)
            {
                List<OPTION_UNIT_INFORMATION_ENTRY> optionList = new List<OPTION_UNIT_INFORMATION_ENTRY>();

                outputData.information = new CONSTITUTION_INFORMATION_ENTRY();

                outputData.information.product_name = new PRODUCT_NAME_ENTRY();
                outputData.information.product_name.name = deviceIdentificationResponse.information.product_name.name;
                outputData.information.product_name.absolute_name = deviceIdentificationResponse.information.product_name.absolute_name;

                // The tray loop matches the older overload except for remain handling: BYPASS is
                // renamed the same way, and every tray is also added as an INTRAY option.
                if (deviceConstitutionResponse.information.input_information != null)
                {
                    ArrayList tempAL = new ArrayList();
                    for (int i = 0; i < deviceConstitutionResponse.information.input_information.Length; i++)
                    {
                        INPUT_INFORMATION_ENTRY temp = new INPUT_INFORMATION_ENTRY();
                        //BYPASSトレイの場合は名称をLMNDの名称表示に
                        if (deviceConstitutionResponse.information.input_information[i].name.Equals("BYPASS"))
                        {
                            temp.name = "MP Tray";
                        }
                        else
                        {
                            temp.name = deviceConstitutionResponse.information.input_information[i].name;
                        }
                        temp.absolute_name = deviceConstitutionResponse.information.input_information[i].absolute_name;
                        temp.media_size = deviceConstitutionResponse.information.input_information[i].media_size;
                        temp.media_type = deviceConstitutionResponse.information.input_information[i].media_type;
                        if (deviceConstitutionResponse.information.input_information[i].max_capacitySpecified)
                        {
                            temp.max_capacity = deviceConstitutionResponse.information.input_information[i].max_capacity;
                            temp.max_capacitySpecified = true;
                        }
                        if (deviceConstitutionResponse.information.input_information[i].remain != null)
                        {
                            PAPER_REMAIN_ENTRY remain = new PAPER_REMAIN_ENTRY();

                            var remainType = deviceConstitutionResponse.information.input_information[i].remain.Item;
                            // remain.Item is checked by its runtime type. A string must be exactly
                            // "EMPTY" or "NOT_EMPTY" to set anything; any other string, or an Item
                            // of any type other than string or int, leaves remain with default
                            // members.
                            if (remainType.GetType() == typeof(string)) // 文字列の場合は従来のままexist:EMPTYはnot_empty：NOT_EMPTY
                            {
                                if (remainType.ToString() == "EMPTY")
                                {
                                    // A textual "EMPTY" is given an explicit level of 0 next to
                                    // the exist value, so consumers that read only level also see
                                    // an empty tray.
                                    remain.exist = "EMPTY";
                                    remain.level = 0;
                                    remain.levelSpecified = true;
                                }
                                else if (remainType.ToString() == "NOT_EMPTY")
                                {
                                    // "NOT_EMPTY" carries no numeric level, so levelSpecified is
                                    // cleared and only exist describes the tray.
                                    remain.exist = "NOT_EMPTY";
                                    remain.levelSpecified = false;
                                }
                            }
                            else if (remainType.GetType() == typeof(int))
                            {
                                var paperLevelInt = (int)deviceConstitutionResponse.information.input_information[i].remain.Item;
                                // Positive levels are passed on as numbers with no exist text.
                                // Example: Item 35 gives level 35, levelSpecified true, exist left
                                // unset.
                                if (paperLevelInt > 0) // 0超えならexist:EMPTYはnot_empty：NOT_EMPTY, levelは従来にしない
                                {
                                    remain.level = paperLevelInt;
                                    remain.levelSpecified = true;
                                }
                                else // paper_levelが0なら従来にする（ユーザエラーの原因にならないように）
                                {
                                    // ただしオープン中(open_close_status=OPEN)だったら-2にする
                                    if (paperLevelInt == 0 && deviceConstitutionResponse.information.input_information[i].open_close_status.Equals("OPEN"))
                                    {
                                        // Zero or negative levels always set exist to "EMPTY".
                                        // Example: 0 on a tray whose open_close_status is "OPEN"
                                        // gives level -2; 0 on a closed tray gives level 0; -5
                                        // gives level -5, because the OPEN check only applies to
                                        // exactly 0.
                                        remain.level = -2;
                                    }
                                    else
                                    {
                                        remain.level = paperLevelInt;
                                    }
                                    remain.levelSpecified = true;
                                    remain.exist = "EMPTY";
                                }

                            }
                            temp.remain = remain;
                        }
                        temp.disable_status = deviceConstitutionResponse.information.input_information[i].disable_status;
                        // remain is attached only when the source tray has one. disable_status is
                        // copied in every case, as in the older overload.
                        tempAL.Add(temp);

                        OPTION_UNIT_INFORMATION_ENTRY optionUnitInfo = new OPTION_UNIT_INFORMATION_ENTRY();
                        optionUnitInfo.type = "INTRAY";
                        optionUnitInfo.name = deviceConstitutionResponse.information.input_information[i].name;
                        optionUnitInfo.absolute_name = deviceConstitutionResponse.information.input_information[i].absolute_name;
                        optionList.Add(optionUnitInfo);

                    }
                    if (tempAL.Count > 0)
                    {
                        outputData.information.input = (INPUT_INFORMATION_ENTRY[])tempAL.ToArray(typeof(INPUT_INFORMATION_ENTRY));
                    }
                }

                // Output options come from output_information.output_option_unit_information
                // instead of option_unit. The exact-name table and the DF-/MT-/BF-/JS-/ZF- prefix
                // order are the same as in the older overload, and unmatched names are again
                // dropped.
                if (deviceConstitutionResponse.information.output_information.output_option_unit_information != null)
                {
                    for (int i = 0; i < deviceConstitutionResponse.information.output_information.output_option_unit_information.Length; i++)
                    {
                        OPTION_UNIT_INFORMATION_ENTRY temp = new OPTION_UNIT_INFORMATION_ENTRY();

                        bool isOption = true;
                        switch (deviceConstitutionResponse.information.output_information.output_option_unit_information[i].name)
                        {
                            case "Job Separator": //JS-7010
                                temp.type = "JOB_SEPARATOR";
                                break;
                            case "Hanger Finisher": //DF-8010
                            case "Simple Finisher":
                            case "Inner Finisher":
                            case "Document Finisher":
                                temp.type = "FINISHER";
                                break;
                            case "Mailbox": //MT-9010
                                temp.type = "MAILBOX";
                                break;
                            case "Booklet Folder": //BF-8010
                                temp.type = "BOOKLET";
                                break;
                            case "Finisher Bridge":
                                temp.type = "BRIDGE";
                                break;
                            case "Punch Unit":
                                temp.type = "OUTTRAY";
                                break;
                            case "Z Folder":
                                temp.type = "FOLDING_UNIT";
                                break;
                            case "Inner Shift Tray":
                                temp.type = "INNER_SHIFT_TRAY";
                                break;
                            default:
                                if (deviceConstitutionResponse.information.output_information.output_option_unit_information[i].name.Contains("DF-"))
                                {
                                    temp.type = "FINISHER";
                                }
                                else if (deviceConstitutionResponse.information.output_information.output_option_unit_information[i].name.Contains("MT-"))
                                {
                                    temp.type = "MAILBOX";  //20200703以前MAILBOX_TRAYだったの修正
                                }
                                else if (deviceConstitutionResponse.information.output_information.output_option_unit_information[i].name.Contains("BF-"))
                                {
                                    temp.type = "BOOKLET";
                                }
                                else if (deviceConstitutionResponse.information.output_information.output_option_unit_information[i].name.Contains("JS-"))
                                {
                                    //JS-7110だった場合はInnerShiftTray扱いにする
                                    if (deviceConstitutionResponse.information.output_information.output_option_unit_information[i].name.Contains("JS-7110"))
                                    {
                                        temp.type = "INNER_SHIFT_TRAY";
                                    }
                                    else
                                    {
                                        temp.type = "JOB_SEPARATOR";
                                    }
                                }
                                else if (deviceConstitutionResponse.information.output_information.output_option_unit_information[i].name.Contains("ZF-"))
                                {
                                    temp.type = "FOLDING_UNIT";
                                }
                                else
                                {
                                    isOption = false;
                                }
                                break;
                        }
                        if (isOption)
                        {
                            temp.absolute_name = deviceConstitutionResponse.information.output_information.output_option_unit_information[i].absolute_name;
                            temp.name = deviceConstitutionResponse.information.output_information.output_option_unit_information[i].name;
                            optionList.Add(temp);

                        }
                    }
                }

                // Scanner handling repeats the older overload: every scanner goes into
                // scanner_information, and only the last "Document Processor", or failing that the
                // last other scanner, becomes a SCANNER option.
                if (deviceConstitutionResponse.information.scanner_information != null)
                {
                    ArrayList scannerAL = new ArrayList();

                    bool isScanner = false;
                    OPTION_UNIT_INFORMATION_ENTRY tempDPInfo = null;
                    OPTION_UNIT_INFORMATION_ENTRY tempSPInfo = null;

                    for (int i = 0; i < deviceConstitutionResponse.information.scanner_information.Length; i++)
                    {
                        SCANNER_INFORMATION_ENTRY scannerInfo = new SCANNER_INFORMATION_ENTRY();
                        scannerInfo.absolute_name = deviceConstitutionResponse.information.scanner_information[i].absolute_name;
                        scannerInfo.max_capacity = deviceConstitutionResponse.information.scanner_information[i].max_capacity;
                        scannerInfo.name = deviceConstitutionResponse.information.scanner_information[i].name;
                        scannerAL.Add(scannerInfo);

                        if (deviceConstitutionResponse.information.scanner_information[i].name == "Document Processor") //20200703 DADFだった場合は設定を変更
                        {
                            isScanner = true;

                            tempDPInfo = new OPTION_UNIT_INFORMATION_ENTRY();
                            tempDPInfo.absolute_name = deviceConstitutionResponse.information.scanner_information[i].name;
                            tempDPInfo.name = deviceConstitutionResponse.information.scanner_information[i].absolute_name;
                            tempDPInfo.type = "SCANNER";
                        }
                        else
                        {
                            tempSPInfo = new OPTION_UNIT_INFORMATION_ENTRY();
                            tempSPInfo.absolute_name = deviceConstitutionResponse.information.scanner_information[i].name;
                            tempSPInfo.name = deviceConstitutionResponse.information.scanner_information[i].absolute_name;
                            tempSPInfo.type = "SCANNER";
                        }
                    }

                    if (isScanner)//dadfの場合
                    {
                        if (tempDPInfo != null)
                        {
                            optionList.Add(tempDPInfo);
                        }

                    }
                    else //spadfの場合
                    {
                        if (tempSPInfo != null)
                        {
                            optionList.Add(tempSPInfo);
                        }

                    }

                    if (scannerAL.Count > 0)
                    {
                        outputData.information.scanner_information = (SCANNER_INFORMATION_ENTRY[])scannerAL.ToArray(typeof(SCANNER_INFORMATION_ENTRY));
                    }
                }

                if (deviceConstitutionResponse.information.toner_information != null)
                {
                    ArrayList tonerAL = new ArrayList();

                    for (int i = 0; i < deviceConstitutionResponse.information.toner_information.Length; i++)
                    {
                        TONER_INFORMATION_ENTRY temp = new TONER_INFORMATION_ENTRY();
                        temp.name = deviceConstitutionResponse.information.toner_information[i].name;

                        // The toner source here is toner_information, but the TOERN_ renaming and
                        // the later WASTE_TONER_BOX filter work as in the older overload.
                        if (deviceConstitutionResponse.information.toner_information[i].type == "TOERN_CONTAINER_BLACK")
                        {
                            temp.type = "TONER_CONTAINER_BLACK";
                        }
                        else if (deviceConstitutionResponse.information.toner_information[i].type == "TOERN_CONTAINER_BLACK_2")
                        {
                            temp.type = "TONER_CONTAINER_BLACK_2";
                        }
                        else
                        {
                            temp.type = deviceConstitutionResponse.information.toner_information[i].type;
                        }

                        TONER_STATUS_ENTRY status = new TONER_STATUS_ENTRY();
                        status.Item = deviceConstitutionResponse.information.toner_information[i].status.Item;
                        // The source ItemElementName belongs to a different enum type, and casting
                        // it to ItemChoiceType converts by its underlying numeric value. The two
                        // enums must therefore list their members in the same order, or the
                        // element name would change meaning.
                        status.ItemElementName = (ItemChoiceType) deviceConstitutionResponse.information.toner_information[i].status.ItemElementName;

                        temp.status = status;

                        //20200703 wasteトナーボックスは不要対応
                        if (temp.type != "WASTE_TONER_BOX")
                        {
                            tonerAL.Add(temp);
                        }
                    }
                    if (tonerAL.Count > 0)
                    {
                        outputData.information.consumable_unit_information = (TONER_INFORMATION_ENTRY[])tonerAL.ToArray(typeof(TONER_INFORMATION_ENTRY));
                    }
                }

                //OPTION_UNIT_INFORMATION(OPTION_UNIT_INFORMATION_ENTRY)格納処理
                outputData.information.option_unit = new OPTION_UNIT_INFORMATION_ENTRY[optionList.Count];
                // Unlike the older overload, option_unit is allocated whatever the count, so with
                // no trays, options or scanners it becomes a zero-length array rather than null.
                for (int i = 0; i < optionList.Count; i++)
                {
                    outputData.information.option_unit[i] = optionList[i];
                }                

            }

            return outputData;
        }

        /// <summary>
        /// Pairs the identification entry with a service status string, both stored exactly as
        /// passed.
        /// </summary>
        public static SMN_GARTEDOR_SERVICE_STATUS_ENTRY XMLMapGartedorServiceStatusEntry
            (IDENTIFICATION_ENTRY idEntry,
             string status)
        {
            return new SMN_GARTEDOR_SERVICE_STATUS_ENTRY
            {
                identification_information = idEntry,
                status = status
            };
        }


        /// <summary>
        /// Like the exit mappings, this sets only identification_information on the new device-info
        /// request entry.
        /// </summary>
        public static LMN_GARTEDOR_DEVICE_INFO_ENTRY XMLMapGartedorLnmDeviceInfoEntry
            (IDENTIFICATION_ENTRY idEntry)
        {
            return new LMN_GARTEDOR_DEVICE_INFO_ENTRY
            {
                identification_information = idEntry
            };
        }

        /// <summary>
        /// The monitoring string is stored unchanged next to the identification entry; no value of
        /// it is checked here.
        /// </summary>
        public static LMN_GARTEDOR_DEVICE_STATUS_ENTRY XMLMapGartedorLnmDeviceStatusEntry
            (IDENTIFICATION_ENTRY idEntry,
             string monitoring)
        {
            return new LMN_GARTEDOR_DEVICE_STATUS_ENTRY
            {
                identification_information = idEntry,
                monitoring = monitoring
            };
        }
    }
}
