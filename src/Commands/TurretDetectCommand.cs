/*
 * Works out whether a turret is fitted by comparing the six filter names in FilterStore with the
 * two turret names in Settings. On a match it marks the turret fitted through TurretService and
 * stores the one-based filter position in TurretStore.
 */
using GalroVex.Models;
using GalroVex.Services;
using GalroVex.Stores;
using System.Collections.Generic;
using System.Windows;

namespace GalroVex.Commands
{
    public class TurretDetectCommand : CommandBase
    {
        private readonly Settings _settings;
        private readonly TurretStore _turretStore;
        private readonly TurretService _turretService;
        private readonly FilterStore _filterStore;

        public TurretDetectCommand(SDK priorSDK, Settings settings, TurretStore turretStore, TurretService turretService, FilterStore filterStore)
        {
            _priorSDK = priorSDK;
            _settings = settings;
            _turretStore = turretStore;
            _turretService = turretService;
            _filterStore = filterStore;

        }

        public override void Execute(object parameter)
        {
            // The name lists are rebuilt on every run, so changed filter or turret names are
            // picked up.
            List<string> turretNames = new List<string>();
            turretNames.Add(_settings.TurretName1);
            turretNames.Add(_settings.TurretName2);
            List<string> filterNames = new List<string>();
            filterNames.Add(_filterStore.CurrentFilter1Name);
            filterNames.Add(_filterStore.CurrentFilter2Name);
            filterNames.Add(_filterStore.CurrentFilter3Name);
            filterNames.Add(_filterStore.CurrentFilter4Name);
            filterNames.Add(_filterStore.CurrentFilter5Name);
            filterNames.Add(_filterStore.CurrentFilter6Name);
            try
            {
                // A turret found by an earlier run counts only if it is found again.
                _turretService.TurretFitted(false);
                // Positions count from 1, so a turret name that matches CurrentFilter3Name stores
                // 3.
                int i = 1;
                foreach (string filterName in filterNames)
                {
                    foreach (string turretName in turretNames)
                    {
                        // The comparison is exact, case-sensitive string equality, so two null
                        // names also match.
                        if (filterName == turretName)
                        {

                            _turretService.TurretFitted(true);
                            _turretStore.CurrentTurretFilterNumber = i;
                        }

                    }
                    // The loop stops at the first match.
                    if (_turretStore.IsTurretFitted)
                    {
                        break;
                    }
                    i++;
                }
            }
            catch
            {
                // Any exception shows a message box instead of being swallowed. By then the fitted
                // flag may already have been cleared.
                MessageBox.Show("error");
            }

        }
    }
}
