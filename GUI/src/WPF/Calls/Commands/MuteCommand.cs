/*
 * Toggles microphone mute on the shared device proxy and mirrors it in an optional audio model's
 * volume: zero when muted, and the last remembered volume when unmuted.
 */
using System;
using System.Windows.Input;
using GUI.DeviceController;
using GUI.WPF.Calls.Model;

namespace GUI.WPF.Calls.Commands
{
	public class MuteCommand : ICommand
	{
		private IAudioModel _audioModel;

		public MuteCommand(IAudioModel audioModel)
		{
			_audioModel = audioModel;
		}

		public bool CanExecute(object parameter){ return true; }

		public event EventHandler CanExecuteChanged = (sender, e) => { };

		public void Execute(object parameter)
		{
			if(AudioDeviceProxy.Instance.MuteMicrophone == false)
			{
				AudioDeviceProxy.Instance.MuteMicrophone = true;
			   	 // A null model still lets the device be muted; only the volume update is skipped.
			   	 if(_audioModel!=null)
				_audioModel.MicrophoneVolume = 0;
			}
			else
			{
				AudioDeviceProxy.Instance.MuteMicrophone = false;
				 if(_audioModel!=null)
				_audioModel.MicrophoneVolume = _audioModel.MicrophoneLastVolume;
			}
		}
	}
}
