/*
 * Reports the current filter of the fitted turret as a name. Execute reads the turret number from
 * TurretStore and asks the controller for that turret's position. It turns the reply into the
 * configured text for that turret and position, then passes the turret number and the text to
 * FilterService. The lookup replaces the raw reply held in the filterPosition field, so after
 * Execute that field holds the name, not the number.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System;


namespace GalroVex.Commands
{
    public class FilterPositionCommand : CommandBase
    {
        private readonly Settings _settings;
        private readonly FilterService _filterService;
        private readonly TurretStore _turretStore;

        public FilterPositionCommand(SDK priorSDK, Settings settings, FilterService filterService, TurretStore turretStore)
        {
            _priorSDK = priorSDK;
            _settings = settings;
            _filterService = filterService;
            _turretStore = turretStore;
        }


        /// <summary>
        /// Receives the controller reply through ref and is then overwritten with the display text;
        /// it is kept between calls as a field.
        /// </summary>
        string filterPosition = "";

        /// <summary>
        /// There is no try block here, so an exception from Cmd, Settings or FilterService reaches
        /// the caller of Execute.
        /// </summary>
        public override void Execute(object parameter)
        {
            // With no turret fitted, Execute returns before any controller query, and
            // FilterService gets no update.
            if (_turretStore.IsTurretFitted == false)
            {
                return;
            }

            // The turret number comes from TurretStore, not from the command parameter, which
            // Execute ignores.
            int turretFilter = _turretStore.CurrentTurretFilterNumber;
            //find current filter position
            err = _priorSDK.Cmd(String.Format("controller.filter.position.get {0}", turretFilter), ref filterPosition);

            //Convert into filter name if assigned
            switch (turretFilter)
            {
                // Each turret 1 to 6 has six text settings, one per position. The reply must be
                // exactly "1" to "6". For example, turret 2 with reply "3" reports Filter2Text3,
                // while a reply such as "7", "" or " 3" reports "none".
                case 1:
                    {
                        switch (filterPosition)
                        {
                            // The text is taken as stored, so an empty or null setting is passed
                            // on as it is rather than being replaced by "none".
                            case "1": { filterPosition = _settings.Filter1Text1; break; }
                            case "2": { filterPosition = _settings.Filter1Text2; break; }
                            case "3": { filterPosition = _settings.Filter1Text3; break; }
                            case "4": { filterPosition = _settings.Filter1Text4; break; }
                            case "5": { filterPosition = _settings.Filter1Text5; break; }
                            case "6": { filterPosition = _settings.Filter1Text6; break; }
                            // Positions outside 1 to 6 fall here; the same fallback ends every
                            // inner switch.
                            default: { filterPosition = "none"; break; }
                        }
                        break;
                    }
                case 2:
                    {
                        switch (filterPosition)
                        {
                            case "1": { filterPosition = _settings.Filter2Text1; break; }
                            case "2": { filterPosition = _settings.Filter2Text2; break; }
                            case "3": { filterPosition = _settings.Filter2Text3; break; }
                            case "4": { filterPosition = _settings.Filter2Text4; break; }
                            case "5": { filterPosition = _settings.Filter2Text5; break; }
                            case "6": { filterPosition = _settings.Filter2Text6; break; }
                            default: { filterPosition = "none"; break; }
                        }
                        break;
                    }
                case 3:
                    {
                        switch (filterPosition)
                        {
                            case "1": { filterPosition = _settings.Filter3Text1; break; }
                            case "2": { filterPosition = _settings.Filter3Text2; break; }
                            case "3": { filterPosition = _settings.Filter3Text3; break; }
                            case "4": { filterPosition = _settings.Filter3Text4; break; }
                            case "5": { filterPosition = _settings.Filter3Text5; break; }
                            case "6": { filterPosition = _settings.Filter3Text6; break; }
                            default: { filterPosition = "none"; break; }
                        }
                        break;
                    }
                case 4:
                    {
                        switch (filterPosition)
                        {
                            case "1": { filterPosition = _settings.Filter4Text1; break; }
                            case "2": { filterPosition = _settings.Filter4Text2; break; }
                            case "3": { filterPosition = _settings.Filter4Text3; break; }
                            case "4": { filterPosition = _settings.Filter4Text4; break; }
                            case "5": { filterPosition = _settings.Filter4Text5; break; }
                            case "6": { filterPosition = _settings.Filter4Text6; break; }
                            default: { filterPosition = "none"; break; }
                        }
                        break;
                    }
                case 5:
                    {
                        switch (filterPosition)
                        {
                            case "1": { filterPosition = _settings.Filter5Text1; break; }
                            case "2": { filterPosition = _settings.Filter5Text2; break; }
                            case "3": { filterPosition = _settings.Filter5Text3; break; }
                            case "4": { filterPosition = _settings.Filter5Text4; break; }
                            case "5": { filterPosition = _settings.Filter5Text5; break; }
                            case "6": { filterPosition = _settings.Filter5Text6; break; }
                            default: { filterPosition = "none"; break; }
                        }
                        break;
                    }
                case 6:
                    {
                        switch (filterPosition)
                        {
                            case "1": { filterPosition = _settings.Filter6Text1; break; }
                            case "2": { filterPosition = _settings.Filter6Text2; break; }
                            case "3": { filterPosition = _settings.Filter6Text3; break; }
                            case "4": { filterPosition = _settings.Filter6Text4; break; }
                            case "5": { filterPosition = _settings.Filter6Text5; break; }
                            case "6": { filterPosition = _settings.Filter6Text6; break; }
                            default: { filterPosition = "none"; break; }
                        }
                        break;
                    }
                // A turret number outside 1 to 6 reports "none" whatever the reply was.
                default: 
                    {
                        filterPosition = "none";
                        break;
                    }
            }
            //return filter position
            _filterService.FilterPosition(turretFilter, filterPosition);
        }
    }
}
