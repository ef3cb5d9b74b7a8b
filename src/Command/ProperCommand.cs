/*
 * Turns an instrument's text command set into typed get/set pairs. Each Receive method sends a
 * query ending in "?" over the inherited Communication link and parses the reply. Each Send method
 * builds a header plus formatted arguments and sends it without reading a reply. Every method
 * calls the inherited CheckCommandError only after the transfer succeeded, and returns true only
 * when the transfer, that check and any parsing all succeed; SendCalibrationVoltage is the one
 * method that skips the check. Enum settings pass through DataBase dictionaries as text in both
 * directions, while numbers go through General.Extensions.ValueToString and StringToValue. Replies
 * that fail to parse, or that have the wrong number of comma-separated fields, go to
 * Communication.ErrorProcessing as a message built from ClassId and per-method function and
 * argument codes.
 */
using System.Linq;
using Communication;
using Data;
using LormeNix.Properties;

namespace Command
{
  /// <summary>
  /// Marked [Serializable]. The class declares no instance fields of its own, only the ClassId
  /// constant, so whatever gets serialized comes from CommandBase.
  /// </summary>
  [System.Serializable]
  public class ProperCommand : CommandBase
  {
    /// <summary>
    /// First argument of every ErrorCommunicationError message formatted here, ahead of a
    /// DataBase.E_FUNCTION code and a DataBase.E_ARGUMENTS code cast to int. Being const, its value
    /// is compiled into any subclass that reads it.
    /// </summary>
    protected const int ClassId = 7;
    #region Functions

    //
    // Create a new instance
    // 
    public ProperCommand() { }

    //
    // Create a new instance by copying members from a given instance
    //
    public ProperCommand(ProperCommand properCommand) : base(properCommand.Communication) { }
    /// <summary>
    /// Every method in this class sends and receives through the Communication member passed to the
    /// base constructor here.
    /// </summary>
    public ProperCommand(CommunicationBase communication) : base(communication) { }

    /// <summary>
    /// Queries the license state with a fixed argument and maps the trimmed reply to an
    /// OFF_ON_SWITCH through OffOnSwitchDictionary. If the exchange or the error check fails, no
    /// lookup runs, so dischargeLicense keeps the caller's value and nothing is reported from this
    /// method.
    /// </summary>
    public bool ReceiveDischargeLicense(ref DataBase.OFF_ON_SWITCH dischargeLicense)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      // The error check runs only after a successful exchange. A transfer failure and a failed
      // check therefore both end in false with no parse attempted.
      flag = Communication.SendAndReceive(":SYSTem:LICense? ST9000", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        // Trimming first means a reply carrying a trailing "\r\n" is compared without it. Only a
        // reply that matches no entry in the dictionary reaches the error branch below.
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref dischargeLicense);
        if (flag)
        {
          ret = true;
        }
        else
        {
          // The message carries ClassId (7), this setting's function code and its argument code.
          // After ErrorProcessing is called, ret stays false.
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DISCHARGE_LICENSE, (int)DataBase.E_ARGUMENTS.DISCHARGE_LICENSE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Reads the current mode back as a MEASUREMENT_MODE, using MeasurementModeDictionary in the
    /// reverse direction of SendMeasurementMode. A failed exchange leaves measurementMode
    /// untouched; an unmatched reply text is reported as the MEASUREMENT_MODE argument.
    /// </summary>
    public bool ReceiveMeasurementMode(ref DataBase.MEASUREMENT_MODE measurementMode)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":MODE?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.MeasurementModeDictionary, respondMessage.Trim(), ref measurementMode);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.MEASUREMENT_MODE, (int)DataBase.E_ARGUMENTS.MEASUREMENT_MODE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Looks up the command text for the enum and appends it after ":MODE ". If measurementMode has
    /// no entry, TryGetValue sets setArguments to null, and string concatenation treats null as
    /// empty. In that case ":MODE " goes out with no argument, and the result rests only on Send
    /// and CheckCommandError.
    /// </summary>
    public bool SendMeasurementMode(DataBase.MEASUREMENT_MODE measurementMode)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.MeasurementModeDictionary.TryGetValue(measurementMode, out setArguments);
      command = ":MODE " + setArguments;

      // No reply is read after a set command, so the return value is simply Send's result followed
      // by the inherited error check.
      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Asks for the save state of one table. tableNumber is rendered with "D" as a plain integer,
    /// so 3 becomes ":TABLe:SAVE? 3" and -3 becomes ":TABLe:SAVE? -3". Nothing here bounds the
    /// number. The reply maps to SAVE_STATE through SaveStateDictionary.
    /// </summary>
    public bool ReceiveTableSave(int tableNumber, ref DataBase.SAVE_STATE saveState)
    {
      string command;
      var respondMessage = "";
      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(tableNumber, "D");
      command = ":TABLe:SAVE? " + setArguments;

      flag = Communication.SendAndReceive(command, ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        // The same reverse lookup used by the enum receivers, here against the save-state table.
        // An unmatched reply is reported with the TABLE_SAVE codes.
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.SaveStateDictionary, respondMessage.Trim(), ref saveState);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.TABLE_SAVE, (int)DataBase.E_ARGUMENTS.TABLE_SAVE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns the reply verbatim, with no Trim and no parsing, so any whitespace or terminator in
    /// respondMessage ends up in tableName. The method has no error-message branch: it returns
    /// false only when the exchange or the error check fails, and in that case tableName keeps its
    /// previous value.
    /// </summary>
    public bool ReceiveTableName(int tableNumber, ref string tableName)
    {
      string command;

      var respondMessage = "";
      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(tableNumber, "D");
      command = ":TABLe:NAME? " + setArguments;

      flag = Communication.SendAndReceive(command, ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        tableName = respondMessage;
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the selected table number as an int. Once StringToValue is called it must assign
    /// tableNumber through its out parameter, so after a parse failure the caller's variable holds
    /// whatever StringToValue assigned, not its old value. Only an exchange or check failure leaves
    /// tableNumber as it was.
    /// </summary>
    public bool ReceiveTableSelect(ref int tableNumber)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":TABLe:SELect?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        // Trimming first means the parser sees "4" for a reply of " 4\r\n".
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out tableNumber);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.TABLE_SELECT, (int)DataBase.E_ARGUMENTS.TABLE_SELECT);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Selects a table by number; for example, 2 goes out as ":TABLe:SELect 2". No range check
    /// happens here. Reading the selection back is done by ReceiveTableSelect.
    /// </summary>
    public bool SendTableSelect(int tableNumber)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(tableNumber, "D");
      command = ":TABLe:SELect " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Parses the reply as a double. A value written by SendAppliedVoltage may not read back equal
    /// to the double that was passed in, because the send side drops all decimals.
    /// </summary>
    public bool ReceiveAppliedVoltage(ref double appliedVoltage)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":LEVel:VOLTage?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out appliedVoltage);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.APPLIED_VOLTAGE, (int)DataBase.E_ARGUMENTS.APPLIED_VOLTAGE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the level as an integer string after ":LEVel:VOLTage ". Any fraction in appliedVoltage
    /// is rounded away by the format used below.
    /// </summary>
    public bool SendAppliedVoltage(double appliedVoltage)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      // "F0" asks for zero decimals, so under .NET standard numeric formatting 1234.6 goes out as
      // "1235" and 0.4 as "0".
      setArguments = General.Extensions.ValueToString(appliedVoltage, "F0");
      command = ":LEVel:VOLTage " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Expects exactly two comma-separated integers: the applied count first, then the degauss
    /// count. For example, "5,3" yields 5 and 3, while " 5 , 3 " also works because each piece is
    /// trimmed.
    /// </summary>
    public bool ReceivePulseNumber(ref int appliedPulseNumber, ref int degaussPulseNumber)
    {
      var respondMessage = "";
      var flag1 = false;
      var flag2 = false;
      var flag3 = false;
      var ret = false;


      flag1 = Communication.SendAndReceive(":LEVel:PULSe?", ref respondMessage);
      if (flag1) { flag1 = CheckCommandError(); }

      if (flag1)
      {
        // StringSplitOptions.None keeps empty pieces, so "5,3," splits into three parts and "5"
        // into one. Both fail the length test and are reported with the separator argument code
        // rather than the value code.
        var retMessage = respondMessage.Split(new string[] { "," }, System.StringSplitOptions.None);
        if (retMessage.Length == 2)
        {
          retMessage[0] = retMessage[0].Trim();
          retMessage[1] = retMessage[1].Trim();

          flag2 = General.Extensions.StringToValue(retMessage[0], out appliedPulseNumber);
          // The && short-circuit skips the second parse once the first fails. In that case
          // degaussPulseNumber keeps its old value, while appliedPulseNumber has already been
          // overwritten by StringToValue's out assignment.
          flag3 = flag2 && General.Extensions.StringToValue(retMessage[1], out degaussPulseNumber);

          // flag3 can only be true when flag2 is, so this condition is equivalent to testing flag3
          // alone.
          if ((flag2) && (flag3))
          {
            ret = true;
          }
          else
          {
            var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.PULSE_NUMBER, (int)DataBase.E_ARGUMENTS.PULSE_NUMBER);
            Communication.ErrorProcessing(message);
          }
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.PULSE_NUMBER, (int)DataBase.E_ARGUMENTS.PULSE_NUMBER_SEPARATOR);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Joins both counts with a comma and no space; for example, (5, 3) goes out as ":LEVel:PULSe
    /// 5,3", the same layout that ReceivePulseNumber splits.
    /// </summary>
    public bool SendPulseNumber(int appliedPulseNumber, int degaussPulseNumber)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(appliedPulseNumber, "D") + "," + General.Extensions.ValueToString(degaussPulseNumber, "D");
      command = ":LEVel:PULSe " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the pulse period as a double. A failed parse reports the APPLIED_INTERVAL codes, and
    /// the caller's variable then holds StringToValue's out value.
    /// </summary>
    public bool ReceiveAppliedInterval(ref double appliedInterval)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":LEVel:PULSe:PERiod?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out appliedInterval);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.APPLIED_INTERVAL, (int)DataBase.E_ARGUMENTS.APPLIED_INTERVAL);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the pulse period with three decimals, so any finer resolution in appliedInterval is
    /// lost before sending.
    /// </summary>
    public bool SendAppliedInterval(double appliedInterval)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      // Under .NET standard numeric formatting, "F3" turns 0.12345 into "0.123" and 2 into
      // "2.000".
      setArguments = General.Extensions.ValueToString(appliedInterval, "F3");
      command = ":LEVel:PULSe:PERiod " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the range as a SAMPLING_RANGE by reverse lookup in SamplingRangeDictionary. A reply
    /// text that is absent from that table is reported rather than mapped to a default.
    /// </summary>
    public bool ReceiveSamplingRange(ref DataBase.SAMPLING_RANGE samplingRange)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":RANGe?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.SamplingRangeDictionary, respondMessage.Trim(), ref samplingRange);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.SAMPLING_RANGE, (int)DataBase.E_ARGUMENTS.SAMPLING_RANGE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// The forward lookup in SamplingRangeDictionary supplies the argument text. An enum value
    /// without an entry sends ":RANGe " with an empty argument, because TryGetValue yields null.
    /// </summary>
    public bool SendSamplingRange(DataBase.SAMPLING_RANGE samplingRange)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.SamplingRangeDictionary.TryGetValue(samplingRange, out setArguments);
      command = ":RANGe " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the record length as an int. The reply is trimmed before parsing, and a non-numeric
    /// reply is reported with the RECORD_LENGTH codes.
    /// </summary>
    public bool ReceiveRecordLength(ref int recordLength)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":RECord:LENGth?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out recordLength);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.RECORD_LENGTH, (int)DataBase.E_ARGUMENTS.RECORD_LENGTH);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the length with "D", which writes a plain integer; for example, 1000 goes out as
    /// ":RECord:LENGth 1000".
    /// </summary>
    public bool SendRecordLength(int recordLength)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(recordLength, "D");
      command = ":RECord:LENGth " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the automatic-setting switch under ":SAMPle:AUTO?" and maps it to OFF_ON_SWITCH. The
    /// same OffOnSwitchDictionary serves every on/off setting in this class.
    /// </summary>
    public bool ReceiveAutoSet(ref DataBase.OFF_ON_SWITCH autoSet)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":SAMPle:AUTO?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref autoSet);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.SAMPLING_AUTOSET, (int)DataBase.E_ARGUMENTS.SAMPLING_AUTOSET);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the switch text looked up for autoSet. The three-part ":SCOPe:AUTO:*" headers used
    /// further down are separate commands and are not affected by this one.
    /// </summary>
    public bool SendAutoSet(DataBase.OFF_ON_SWITCH autoSet)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(autoSet, out setArguments);
      command = ":SAMPle:AUTO " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the trigger delay as a double. The value comes back with whatever precision the device
    /// reports, which can differ from the three decimals SendTriggerDelay writes.
    /// </summary>
    public bool ReceiveTriggerDelay(ref double triggerDelay)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":TRIGger:DELay?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out triggerDelay);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.TRIGGER_DELAY, (int)DataBase.E_ARGUMENTS.TRIGGER_DELAY);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the delay rounded to three decimals.
    /// </summary>
    public bool SendTriggerDelay(double triggerDelay)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      // Under .NET standard formatting, 0.0456 becomes "0.046" and 1 becomes "1.000".
      setArguments = General.Extensions.ValueToString(triggerDelay, "F3");
      command = ":TRIGger:DELay " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the on/off state of the area setting. This switch, its limit switch, its limit value,
    /// its automatic-scope switch and its scope pair are all separate commands, each read with a
    /// separate exchange.
    /// </summary>
    public bool ReceiveAreaEnable(ref DataBase.OFF_ON_SWITCH areaEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":AREA?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref areaEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.AREA_ENABLE, (int)DataBase.E_ARGUMENTS.AREA_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the area on/off switch only. The limit switch and the scope pair are not changed by
    /// this command.
    /// </summary>
    public bool SendAreaEnable(DataBase.OFF_ON_SWITCH areaEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(areaEnable, out setArguments);
      command = ":AREA " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the separate enable switch for the area limit, using the ":LIMit:ENABle" sub-header of
    /// ":AREA".
    /// </summary>
    public bool ReceiveAreaLimitEnable(ref DataBase.OFF_ON_SWITCH areaLimitEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":AREA:LIMit:ENABle?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref areaLimitEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.AREA_LIMIT_ENABLE, (int)DataBase.E_ARGUMENTS.AREA_LIMIT_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the area-limit enable switch. An enum value without a dictionary entry sends the
    /// header with an empty argument.
    /// </summary>
    public bool SendAreaLimitEnable(DataBase.OFF_ON_SWITCH areaLimitEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(areaLimitEnable, out setArguments);
      command = ":AREA:LIMit:ENABle " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the area limit as a double, unlike the flutter and Laplacian limits, which are
    /// integers.
    /// </summary>
    public bool ReceiveAreaLimit(ref double areaLimit)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":AREA:LIMit?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out areaLimit);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.AREA_LIMIT, (int)DataBase.E_ARGUMENTS.AREA_LIMIT);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the area limit with two decimals.
    /// </summary>
    public bool SendAreaLimit(double areaLimit)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      // Under .NET standard formatting, "F2" turns 12.347 into "12.35" and 5 into "5.00".
      setArguments = General.Extensions.ValueToString(areaLimit, "F2");
      command = ":AREA:LIMit " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// The automatic-scope switch for the area setting sits under the ":SCOPe:AUTO" tree, not under
    /// ":AREA". The reply still maps through OffOnSwitchDictionary.
    /// </summary>
    public bool ReceiveAreaAutoSet(ref DataBase.OFF_ON_SWITCH areaAutoSet)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":SCOPe:AUTO:AREA?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref areaAutoSet);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.AREA_AUTOSET, (int)DataBase.E_ARGUMENTS.AREA_AUTOSET);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes ":SCOPe:AUTO:AREA" followed by the switch text. This is independent of
    /// ":SAMPle:AUTO", which SendAutoSet writes.
    /// </summary>
    public bool SendAreaAutoSet(DataBase.OFF_ON_SWITCH areaAutoSet)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(areaAutoSet, out setArguments);
      command = ":SCOPe:AUTO:AREA " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the area scope as a begin,end pair of integers; for example, "100,900" yields 100 and
    /// 900. A reply without exactly one comma is reported with AREA_SCOPE_SEPARATOR. A non-integer
    /// piece is reported with AREA_SCOPE, and the end value keeps its old contents if the begin
    /// value fails to parse.
    /// </summary>
    public bool ReceiveAreaScope(ref int areaScopeBegin, ref int areaScopeEnd)
    {
      var respondMessage = "";
      var flag1 = false;
      var flag2 = false;
      var flag3 = false;
      var ret = false;


      flag1 = Communication.SendAndReceive(":AREA:SCOPe?", ref respondMessage);
      if (flag1) { flag1 = CheckCommandError(); }

      if (flag1)
      {
        // Empty pieces are kept, so a trailing comma counts as an extra field and triggers the
        // separator error.
        var retMessage = respondMessage.Split(new string[] { "," }, System.StringSplitOptions.None);
        if (retMessage.Length == 2)
        {
          retMessage[0] = retMessage[0].Trim();
          retMessage[1] = retMessage[1].Trim();

          flag2 = General.Extensions.StringToValue(retMessage[0], out areaScopeBegin);
          flag3 = flag2 && General.Extensions.StringToValue(retMessage[1], out areaScopeEnd);

          if ((flag2) && (flag3))
          {
            ret = true;
          }
          else
          {
            var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.AREA_SCOPE, (int)DataBase.E_ARGUMENTS.AREA_SCOPE);
            Communication.ErrorProcessing(message);
          }
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.AREA_SCOPE, (int)DataBase.E_ARGUMENTS.AREA_SCOPE_SEPARATOR);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes begin and end comma-joined; for example, (100, 900) goes out as ":AREA:SCOPe
    /// 100,900". Nothing here checks that begin is not greater than end.
    /// </summary>
    public bool SendAreaScope(int areaScopeBegin, int areaScopeEnd)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(areaScopeBegin, "D") + "," + General.Extensions.ValueToString(areaScopeEnd, "D");
      command = ":AREA:SCOPe " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Same pattern as ReceiveAreaEnable, applied to the ":DIFF" setting, with DIFF_AREA_ENABLE
    /// codes on an unmatched reply.
    /// </summary>
    public bool ReceiveDiffAreaEnable(ref DataBase.OFF_ON_SWITCH diffAreaEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":DIFF?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref diffAreaEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DIFF_AREA_ENABLE, (int)DataBase.E_ARGUMENTS.DIFF_AREA_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the ":DIFF" on/off switch through OffOnSwitchDictionary. Its limit, scope and
    /// automatic-scope settings are separate commands.
    /// </summary>
    public bool SendDiffAreaEnable(DataBase.OFF_ON_SWITCH diffAreaEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(diffAreaEnable, out setArguments);
      command = ":DIFF " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the enable switch of the ":DIFF" limit. A failed exchange leaves diffAreaLimitEnable
    /// as the caller passed it.
    /// </summary>
    public bool ReceiveDiffAreaLimitEnable(ref DataBase.OFF_ON_SWITCH diffAreaLimitEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":DIFF:LIMit:ENABle?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref diffAreaLimitEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DIFF_AREA_LIMIT_ENABLE, (int)DataBase.E_ARGUMENTS.DIFF_AREA_LIMIT_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the ":DIFF" limit enable switch. As with every enum sender here, a missing dictionary
    /// entry yields an empty argument.
    /// </summary>
    public bool SendDiffAreaLimitEnable(DataBase.OFF_ON_SWITCH diffAreaLimitEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(diffAreaLimitEnable, out setArguments);
      command = ":DIFF:LIMit:ENABle " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the ":DIFF" limit as a double, which is parsed after trimming.
    /// </summary>
    public bool ReceiveDiffAreaLimit(ref double diffAreaLimit)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":DIFF:LIMit?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out diffAreaLimit);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DIFF_AREA_LIMIT, (int)DataBase.E_ARGUMENTS.DIFF_AREA_LIMIT);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the ":DIFF" limit with "F2", the same two-decimal form as SendAreaLimit; for example,
    /// 0.5 goes out as "0.50".
    /// </summary>
    public bool SendDiffAreaLimit(double diffAreaLimit)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(diffAreaLimit, "F2");
      command = ":DIFF:LIMit " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the automatic-scope switch for ":DIFF" from the ":SCOPe:AUTO" tree, mirroring
    /// ReceiveAreaAutoSet.
    /// </summary>
    public bool ReceiveDiffAreaAutoSet(ref DataBase.OFF_ON_SWITCH diffAreaAutoSet)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":SCOPe:AUTO:DIFF?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref diffAreaAutoSet);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DIFF_AREA_AUTOSET, (int)DataBase.E_ARGUMENTS.DIFF_AREA_AUTOSET);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes ":SCOPe:AUTO:DIFF" followed by the switch text. Only that automatic-scope setting is
    /// changed.
    /// </summary>
    public bool SendDiffAreaAutoSet(DataBase.OFF_ON_SWITCH diffAreaAutoSet)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(diffAreaAutoSet, out setArguments);
      command = ":SCOPe:AUTO:DIFF " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Parses a two-integer ":DIFF:SCOPe?" reply. The field count is checked before any parse, so a
    /// malformed reply never writes either reference argument.
    /// </summary>
    public bool ReceiveDiffAreaScope(ref int diffAreaScopeBegin, ref int diffAreaScopeEnd)
    {
      var respondMessage = "";
      var flag1 = false;
      var flag2 = false;
      var flag3 = false;
      var ret = false;


      flag1 = Communication.SendAndReceive(":DIFF:SCOPe?", ref respondMessage);
      if (flag1) { flag1 = CheckCommandError(); }

      if (flag1)
      {
        // Splitting on "," with empty pieces kept means "10," gives two fields, the second empty.
        // That passes the count test and then fails the second parse under DIFF_AREA_SCOPE.
        var retMessage = respondMessage.Split(new string[] { "," }, System.StringSplitOptions.None);
        if (retMessage.Length == 2)
        {
          retMessage[0] = retMessage[0].Trim();
          retMessage[1] = retMessage[1].Trim();

          flag2 = General.Extensions.StringToValue(retMessage[0], out diffAreaScopeBegin);
          flag3 = flag2 && General.Extensions.StringToValue(retMessage[1], out diffAreaScopeEnd);

          if ((flag2) && (flag3))
          {
            ret = true;
          }
          else
          {
            var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DIFF_AREA_SCOPE, (int)DataBase.E_ARGUMENTS.DIFF_AREA_SCOPE);
            Communication.ErrorProcessing(message);
          }
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DIFF_AREA_SCOPE, (int)DataBase.E_ARGUMENTS.DIFF_AREA_SCOPE_SEPARATOR);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Comma-joins the two integers with no spaces, which matches the layout that
    /// ReceiveDiffAreaScope expects.
    /// </summary>
    public bool SendDiffAreaScope(int diffAreaScopeBegin, int diffAreaScopeEnd)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(diffAreaScopeBegin, "D") + "," + General.Extensions.ValueToString(diffAreaScopeEnd, "D");
      command = ":DIFF:SCOPe " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the flutter on/off switch. An unmatched reply is reported with the FLUTTER_ENABLE
    /// codes, and the function then returns false.
    /// </summary>
    public bool ReceiveFlutterEnable(ref DataBase.OFF_ON_SWITCH flutterEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":FLUTter?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref flutterEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.FLUTTER_ENABLE, (int)DataBase.E_ARGUMENTS.FLUTTER_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the flutter on/off switch. The limit, the automatic-scope switch and the scope pair
    /// each need their own call.
    /// </summary>
    public bool SendFlutterEnable(DataBase.OFF_ON_SWITCH flutterEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(flutterEnable, out setArguments);
      command = ":FLUTter " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the flutter limit enable switch, using the same reverse lookup as every OFF_ON_SWITCH
    /// receiver here.
    /// </summary>
    public bool ReceiveFlutterLimitEnable(ref DataBase.OFF_ON_SWITCH flutterLimitEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":FLUTter:LIMit:ENABle?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref flutterLimitEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.FLUTTER_LIMIT_ENABLE, (int)DataBase.E_ARGUMENTS.FLUTTER_LIMIT_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the flutter limit enable switch. This does not change the limit value that
    /// SendFlutterLimit writes.
    /// </summary>
    public bool SendFlutterLimitEnable(DataBase.OFF_ON_SWITCH flutterLimitEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(flutterLimitEnable, out setArguments);
      command = ":FLUTter:LIMit:ENABle " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// The flutter limit is parsed as an int, not a double as for the area limits, so a reply such
    /// as "3.5" fails StringToValue's int parse and is reported.
    /// </summary>
    public bool ReceiveFlutterLimit(ref int flutterLimit)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":FLUTter:LIMit?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out flutterLimit);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.FLUTTER_LIMIT, (int)DataBase.E_ARGUMENTS.FLUTTER_LIMIT);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the flutter limit as a plain integer with "D"; for example, 12 goes out as
    /// ":FLUTter:LIMit 12".
    /// </summary>
    public bool SendFlutterLimit(int flutterLimit)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(flutterLimit, "D");
      command = ":FLUTter:LIMit " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the automatic-scope switch for flutter under ":SCOPe:AUTO:FLUTter?".
    /// </summary>
    public bool ReceiveFlutterAutoSet(ref DataBase.OFF_ON_SWITCH flutterAutoSet)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":SCOPe:AUTO:FLUTter?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref flutterAutoSet);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.FLUTTER_AUTOSET, (int)DataBase.E_ARGUMENTS.FLUTTER_AUTOSET);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the flutter automatic-scope switch under the ":SCOPe:AUTO" tree.
    /// </summary>
    public bool SendFlutterAutoSet(DataBase.OFF_ON_SWITCH flutterAutoSet)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(flutterAutoSet, out setArguments);
      command = ":SCOPe:AUTO:FLUTter " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the flutter scope pair. Two fields are required; a different count is reported with
    /// FLUTTER_SCOPE_SEPARATOR, and a bad value with FLUTTER_SCOPE.
    /// </summary>
    public bool ReceiveFlutterScope(ref int flutterScopeBegin, ref int flutterScopeEnd)
    {
      var respondMessage = "";
      var flag1 = false;
      var flag2 = false;
      var flag3 = false;
      var ret = false;


      flag1 = Communication.SendAndReceive(":FLUTter:SCOPe?", ref respondMessage);
      if (flag1) { flag1 = CheckCommandError(); }

      if (flag1)
      {
        // With StringSplitOptions.None, an empty reply splits into one empty field and so takes
        // the separator-error path.
        var retMessage = respondMessage.Split(new string[] { "," }, System.StringSplitOptions.None);
        if (retMessage.Length == 2)
        {
          retMessage[0] = retMessage[0].Trim();
          retMessage[1] = retMessage[1].Trim();

          flag2 = General.Extensions.StringToValue(retMessage[0], out flutterScopeBegin);
          flag3 = flag2 && General.Extensions.StringToValue(retMessage[1], out flutterScopeEnd);

          if ((flag2) && (flag3))
          {
            ret = true;
          }
          else
          {
            var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.FLUTTER_SCOPE, (int)DataBase.E_ARGUMENTS.FLUTTER_SCOPE);
            Communication.ErrorProcessing(message);
          }
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.FLUTTER_SCOPE, (int)DataBase.E_ARGUMENTS.FLUTTER_SCOPE_SEPARATOR);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the flutter scope as "begin,end"; for example, (0, 50) goes out as ":FLUTter:SCOPe
    /// 0,50".
    /// </summary>
    public bool SendFlutterScope(int flutterScopeBegin, int flutterScopeEnd)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(flutterScopeBegin, "D") + "," + General.Extensions.ValueToString(flutterScopeEnd, "D");
      command = ":FLUTter:SCOPe " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the Laplacian on/off switch through OffOnSwitchDictionary. A failed exchange returns
    /// false without calling ErrorProcessing here.
    /// </summary>
    public bool ReceiveLaplacianEnable(ref DataBase.OFF_ON_SWITCH laplacianEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":LAPLacian?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref laplacianEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LAPLACIAN_ENABLE, (int)DataBase.E_ARGUMENTS.LAPLACIAN_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the Laplacian on/off switch. The limit, scope and automatic-scope settings stay as
    /// they were.
    /// </summary>
    public bool SendLaplacianEnable(DataBase.OFF_ON_SWITCH laplacianEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(laplacianEnable, out setArguments);
      command = ":LAPLacian " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the Laplacian limit enable switch. An unmatched reply text is reported with the
    /// LAPLACIAN_LIMIT_ENABLE codes.
    /// </summary>
    public bool ReceiveLaplacianLimitEnable(ref DataBase.OFF_ON_SWITCH laplacianLimitEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":LAPLacian:LIMit:ENABle?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref laplacianLimitEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LAPLACIAN_LIMIT_ENABLE, (int)DataBase.E_ARGUMENTS.LAPLACIAN_LIMIT_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the Laplacian limit enable switch under ":LAPLacian:LIMit:ENABle".
    /// </summary>
    public bool SendLaplacianLimitEnable(DataBase.OFF_ON_SWITCH laplacianLimitEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(laplacianLimitEnable, out setArguments);
      command = ":LAPLacian:LIMit:ENABle " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Parses the Laplacian limit as an int, like the flutter limit. A fractional or empty reply
    /// fails the parse and is reported.
    /// </summary>
    public bool ReceiveLaplacianLimit(ref int laplacianLimit)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":LAPLacian:LIMit?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out laplacianLimit);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LAPLACIAN_LIMIT, (int)DataBase.E_ARGUMENTS.LAPLACIAN_LIMIT);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the Laplacian limit with "D", so -5 goes out as ":LAPLacian:LIMit -5". No bounds are
    /// applied here.
    /// </summary>
    public bool SendLaplacianLimit(int laplacianLimit)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(laplacianLimit, "D");
      command = ":LAPLacian:LIMit " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the Laplacian automatic-scope switch from the ":SCOPe:AUTO" tree.
    /// </summary>
    public bool ReceiveLaplacianAutoSet(ref DataBase.OFF_ON_SWITCH laplacianAutoSet)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":SCOPe:AUTO:LAPLacian?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref laplacianAutoSet);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LAPLACIAN_AUTOSET, (int)DataBase.E_ARGUMENTS.LAPLACIAN_AUTOSET);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes ":SCOPe:AUTO:LAPLacian" followed by the switch text.
    /// </summary>
    public bool SendLaplacianAutoSet(DataBase.OFF_ON_SWITCH laplacianAutoSet)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(laplacianAutoSet, out setArguments);
      command = ":SCOPe:AUTO:LAPLacian " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the Laplacian scope pair. If the begin value fails to parse, the end value is never
    /// parsed, so laplacianScopeEnd keeps the caller's value.
    /// </summary>
    public bool ReceiveLaplacianScope(ref int laplacianScopeBegin, ref int laplacianScopeEnd)
    {
      var respondMessage = "";
      var flag1 = false;
      var flag2 = false;
      var flag3 = false;
      var ret = false;


      flag1 = Communication.SendAndReceive(":LAPLacian:SCOPe?", ref respondMessage);
      if (flag1) { flag1 = CheckCommandError(); }

      if (flag1)
      {
        // The reply is not trimmed before splitting; each piece is trimmed afterwards, so
        // surrounding whitespace or a terminator stays attached to the last piece until then.
        var retMessage = respondMessage.Split(new string[] { "," }, System.StringSplitOptions.None);
        if (retMessage.Length == 2)
        {
          retMessage[0] = retMessage[0].Trim();
          retMessage[1] = retMessage[1].Trim();

          flag2 = General.Extensions.StringToValue(retMessage[0], out laplacianScopeBegin);
          flag3 = flag2 && General.Extensions.StringToValue(retMessage[1], out laplacianScopeEnd);

          if ((flag2) && (flag3))
          {
            ret = true;
          }
          else
          {
            var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LAPLACIAN_SCOPE, (int)DataBase.E_ARGUMENTS.LAPLACIAN_SCOPE);
            Communication.ErrorProcessing(message);
          }
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LAPLACIAN_SCOPE, (int)DataBase.E_ARGUMENTS.LAPLACIAN_SCOPE_SEPARATOR);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the Laplacian scope as two comma-joined integers in begin, end order.
    /// </summary>
    public bool SendLaplacianScope(int laplacianScopeBegin, int laplacianScopeEnd)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(laplacianScopeBegin, "D") + "," + General.Extensions.ValueToString(laplacianScopeEnd, "D");
      command = ":LAPLacian:SCOPe " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the ":LCRC" on/off switch. Its judge switch is read separately under ":LCRC:ENABle?"
    /// by ReceiveLcrcAreaJudge.
    /// </summary>
    public bool ReceiveLcrcAreaEnable(ref DataBase.OFF_ON_SWITCH lcrcAreaEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":LCRC?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref lcrcAreaEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LCRC_AREA_ENABLE, (int)DataBase.E_ARGUMENTS.LCRC_AREA_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the ":LCRC" on/off switch only. The extra-range and judge switches have their own
    /// commands.
    /// </summary>
    public bool SendLcrcAreaEnable(DataBase.OFF_ON_SWITCH lcrcAreaEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(lcrcAreaEnable, out setArguments);
      command = ":LCRC " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the ":LCRC:EXTRa:RANGe" switch as an OFF_ON_SWITCH. An unmatched reply is reported
    /// with LCRC_AREA_EXTRA_RANGE codes.
    /// </summary>
    public bool ReceiveLcrcAreaExtraRange(ref DataBase.OFF_ON_SWITCH lcrcAreaExtraRange)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":LCRC:EXTRa:RANGe?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref lcrcAreaExtraRange);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LCRC_AREA_EXTRA_RANGE, (int)DataBase.E_ARGUMENTS.LCRC_AREA_EXTRA_RANGE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the extra-range switch. An enum value missing from the dictionary sends the header
    /// with an empty argument.
    /// </summary>
    public bool SendLcrcAreaExtraRange(DataBase.OFF_ON_SWITCH lcrcAreaExtraRange)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(lcrcAreaExtraRange, out setArguments);
      command = ":LCRC:EXTRa:RANGe " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the switch under ":LCRC:ENABle?". This is the judge setting, distinct from the
    /// ":LCRC?" switch that ReceiveLcrcAreaEnable reads.
    /// </summary>
    public bool ReceiveLcrcAreaJudge(ref DataBase.OFF_ON_SWITCH lcrcAreaJudge)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":LCRC:ENABle?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref lcrcAreaJudge);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LCRC_AREA_JUDGE, (int)DataBase.E_ARGUMENTS.LCRC_AREA_JUDGE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the switch under ":LCRC:ENABle". SendLcrcAreaEnable, by contrast, writes the bare
    /// ":LCRC".
    /// </summary>
    public bool SendLcrcAreaJudge(DataBase.OFF_ON_SWITCH lcrcAreaJudge)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(lcrcAreaJudge, out setArguments);
      command = ":LCRC:ENABle " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads four points as eight comma-separated doubles, in the order Lc then Rc for point 1
    /// through point 4, which is the order SendLcrcAreaArea writes them. Exactly eight fields are
    /// required; seven or nine are reported with LCRC_AREA_AREA_SEPARATOR.
    /// </summary>
    public bool ReceiveLcrcAreaArea(ref double lcrcAreaPoint1Lc, ref double lcrcAreaPoint1Rc, ref double lcrcAreaPoint2Lc, ref double lcrcAreaPoint2Rc, ref double lcrcAreaPoint3Lc, ref double lcrcAreaPoint3Rc, ref double lcrcAreaPoint4Lc, ref double lcrcAreaPoint4Rc)
    {
      var respondMessage = "";
      var flag1 = false;
      var flag2 = false;
      var flag3 = false;
      var flag4 = false;
      var flag5 = false;
      var flag6 = false;
      var flag7 = false;
      var flag8 = false;
      var flag9 = false;
      var ret = false;


      flag1 = Communication.SendAndReceive(":LCRC:AREA?", ref respondMessage);
      if (flag1) { flag1 = CheckCommandError(); }

      if (flag1)
      {
        var retMessage = respondMessage.Split(new string[] { "," }, System.StringSplitOptions.None);
        if (retMessage.Length == 8)
        {
          // Every field is trimmed in place before any parse. The loop bound of 8 is safe because
          // the count was checked just above.
          for (int i = 0; i < 8; i++)
          {
            retMessage[i] = retMessage[i].Trim();
          }
          // The chain stops at the first field that fails to parse. Variables before it have
          // already been written, the failing one holds StringToValue's out value, and later ones
          // keep the caller's values. The method then returns false under LCRC_AREA_AREA.
          flag2 = General.Extensions.StringToValue(retMessage[0], out lcrcAreaPoint1Lc);
          flag3 = flag2 && General.Extensions.StringToValue(retMessage[1], out lcrcAreaPoint1Rc);
          flag4 = flag3 && General.Extensions.StringToValue(retMessage[2], out lcrcAreaPoint2Lc);
          flag5 = flag4 && General.Extensions.StringToValue(retMessage[3], out lcrcAreaPoint2Rc);
          flag6 = flag5 && General.Extensions.StringToValue(retMessage[4], out lcrcAreaPoint3Lc);
          flag7 = flag6 && General.Extensions.StringToValue(retMessage[5], out lcrcAreaPoint3Rc);
          flag8 = flag7 && General.Extensions.StringToValue(retMessage[6], out lcrcAreaPoint4Lc);
          flag9 = flag8 && General.Extensions.StringToValue(retMessage[7], out lcrcAreaPoint4Rc);

          // Because each flag already includes the one before it, this whole test reduces to
          // flag9.
          if ((flag2) && (flag3) && (flag4) && (flag5) && (flag6) && (flag7) && (flag8) && (flag9))
          {
            ret = true;
          }
          else
          {
            var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LCRC_AREA_AREA, (int)DataBase.E_ARGUMENTS.LCRC_AREA_AREA);
            Communication.ErrorProcessing(message);
          }
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.LCRC_AREA_AREA, (int)DataBase.E_ARGUMENTS.LCRC_AREA_AREA_SEPARATOR);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the eight point values in scientific notation, joined by commas with no spaces, in the
    /// same order the receiver assigns them.
    /// </summary>
    public bool SendLcrcAreaArea(double lcrcAreaPoint1Lc, double lcrcAreaPoint1Rc, double lcrcAreaPoint2Lc, double lcrcAreaPoint2Rc, double lcrcAreaPoint3Lc, double lcrcAreaPoint3Rc, double lcrcAreaPoint4Lc, double lcrcAreaPoint4Rc)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      // Under .NET standard formatting, "E3" gives one digit, three decimals and a signed
      // three-digit exponent. For example, 0.00012 becomes "1.200E-004" and 1500 becomes
      // "1.500E+003", so each value keeps four significant digits.
      setArguments = General.Extensions.ValueToString(lcrcAreaPoint1Lc, "E3") + "," + General.Extensions.ValueToString(lcrcAreaPoint1Rc, "E3") + "," + General.Extensions.ValueToString(lcrcAreaPoint2Lc, "E3") + "," + General.Extensions.ValueToString(lcrcAreaPoint2Rc, "E3") + "," + General.Extensions.ValueToString(lcrcAreaPoint3Lc, "E3") + "," + General.Extensions.ValueToString(lcrcAreaPoint3Rc, "E3") + "," + General.Extensions.ValueToString(lcrcAreaPoint4Lc, "E3") + "," + General.Extensions.ValueToString(lcrcAreaPoint4Rc, "E3");
      command = ":LCRC:AREA " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// The discharge setting is read as a three-state OFF_FIXED_AUTO_SWITCH through
    /// OffFixedAutoSwitchDictionary, not the on/off table used elsewhere.
    /// </summary>
    public bool ReceiveDischargeEnable(ref DataBase.OFF_FIXED_AUTO_SWITCH dischargeEnable)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":DISCharge?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffFixedAutoSwitchDictionary, respondMessage.Trim(), ref dischargeEnable);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DISCHARGE_ENABLE, (int)DataBase.E_ARGUMENTS.DISCHARGE_ENABLE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the three-state discharge setting. The forward lookup uses
    /// OffFixedAutoSwitchDictionary, so an OFF_ON_SWITCH table never supplies this argument.
    /// </summary>
    public bool SendDischargeEnable(DataBase.OFF_FIXED_AUTO_SWITCH dischargeEnable)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffFixedAutoSwitchDictionary.TryGetValue(dischargeEnable, out setArguments);
      command = ":DISCharge " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the discharge judge switch under ":DISCharge:ENABle?", which is separate from the
    /// three-state ":DISCharge?" setting.
    /// </summary>
    public bool ReceiveDischargeJudge(ref DataBase.OFF_ON_SWITCH dischargeJudge)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":DISCharge:ENABle?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref dischargeJudge);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DISCHARGE_JUDGE, (int)DataBase.E_ARGUMENTS.DISCHARGE_JUDGE);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Writes the discharge judge on/off switch.
    /// </summary>
    public bool SendDischargeJudge(DataBase.OFF_ON_SWITCH dischargeJudge)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      DataBase.OffOnSwitchDictionary.TryGetValue(dischargeJudge, out setArguments);
      command = ":DISCharge:ENABle " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the limit used for the fixed discharge setting as an int. A failed parse is reported
    /// with DISCHARGE_FIXED_LIMIT codes.
    /// </summary>
    public bool ReceiveDischargeFixedLimit(ref int dischargeFixedLimit)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":DISCharge:FIXed:LIMit?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out dischargeFixedLimit);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DISCHARGE_FIXED_LIMIT, (int)DataBase.E_ARGUMENTS.DISCHARGE_FIXED_LIMIT);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the fixed discharge limit as a plain integer.
    /// </summary>
    public bool SendDischargeFixedLimit(int dischargeFixedLimit)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(dischargeFixedLimit, "D");
      command = ":DISCharge:FIXed:LIMit " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the limit for the automatic discharge setting as an int, from a header separate from
    /// the fixed limit.
    /// </summary>
    public bool ReceiveDischargeAutoLimit(ref int dischargeAutoLimit)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":DISCharge:AUTO:LIMit?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out dischargeAutoLimit);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DISCHARGE_AUTO_LIMIT, (int)DataBase.E_ARGUMENTS.DISCHARGE_AUTO_LIMIT);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the automatic discharge limit with "D"; for example, 20 goes out as
    /// ":DISCharge:AUTO:LIMit 20".
    /// </summary>
    public bool SendDischargeAutoLimit(int dischargeAutoLimit)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(dischargeAutoLimit, "D");
      command = ":DISCharge:AUTO:LIMit " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the discharge data length as an int, parsed after trimming.
    /// </summary>
    public bool ReceiveDischargeDataLength(ref int dischargeDataLength)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":DISCharge:DATA:LENGth?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        respondMessage = respondMessage.Trim();

        flag = General.Extensions.StringToValue(respondMessage, out dischargeDataLength);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.DISCHARGE_DATA_LENGTH, (int)DataBase.E_ARGUMENTS.DISCHARGE_DATA_LENGTH);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Sends the discharge data length as a plain integer after ":DISCharge:DATA:LENGth ".
    /// </summary>
    public bool SendDischargeDataLength(int dischargeDataLength)
    {
      string command;

      var setArguments = "";
      var flag = false;
      var ret = false;

      setArguments = General.Extensions.ValueToString(dischargeDataLength, "D");
      command = ":DISCharge:DATA:LENGth " + setArguments;

      flag = Communication.Send(command);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Starts a voltage calibration of the given type. Unlike every other sender, this returns
    /// Send's result directly, with no CheckCommandError afterwards. The outcome is read later
    /// through ReceiveCalibrationVoltageError and ReceiveCalibrationVoltageValid.
    /// </summary>
    public bool SendCalibrationVoltage(DataBase.CALIBRATION_TYPE calibrationType)
    {
      string command;

      var setArguments = "";
      bool ret = false;

      // CalibrationTypeDictionary supplies the argument text. An unmapped type leaves setArguments
      // null, which concatenates as empty.
      DataBase.CalibrationTypeDictionary.TryGetValue(calibrationType, out setArguments);
      command = ":CALibration:VOLTage " + setArguments;

      if (Communication.Send(command))
      {
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Reads the calibration error state through a reverse lookup in CalibrationErrorDictionary. A
    /// reply text absent from that table is reported with CALIBRATION_VOLTAGE_ERROR codes instead
    /// of being mapped.
    /// </summary>
    public bool ReceiveCalibrationVoltageError(ref DataBase.CALIBRATION_ERROR calibrationError)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":CALibration:VOLTage:ERRor?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.CalibrationErrorDictionary, respondMessage.Trim(), ref calibrationError);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.CALIBRATION_VOLTAGE_ERROR, (int)DataBase.E_ARGUMENTS.CALIBRATION_VOLTAGE_ERROR);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }

    /// <summary>
    /// Reads whether the voltage calibration is valid, as an OFF_ON_SWITCH. A failed exchange
    /// leaves calibrationValid untouched, and only an unmatched reply calls ErrorProcessing.
    /// </summary>
    public bool ReceiveCalibrationVoltageValid(ref DataBase.OFF_ON_SWITCH calibrationValid)
    {
      var respondMessage = "";
      var flag = false;
      var ret = false;

      flag = Communication.SendAndReceive(":CALibration:VOLTage:VALid?", ref respondMessage);
      if (flag) { flag = CheckCommandError(); }

      if (flag)
      {
        flag = General.Functions.SearchDictionaryByValue(ref DataBase.OffOnSwitchDictionary, respondMessage.Trim(), ref calibrationValid);
        if (flag)
        {
          ret = true;
        }
        else
        {
          var message = string.Format(Resources.ErrorCommunicationError, ClassId, (int)DataBase.E_FUNCTION.CALIBRATION_VOLTAGE_VALID, (int)DataBase.E_ARGUMENTS.CALIBRATION_VOLTAGE_VALID);
          Communication.ErrorProcessing(message);
        }
      }

      return ret;
    }
    #endregion
  }
}
