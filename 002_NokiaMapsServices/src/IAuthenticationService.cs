/*
 * Contract for an account sign-in service. It exposes the account, sign-in state and token
 * validity, raises events on sign-in, sign-out, account change and token refresh or expiry, and
 * offers start, stop and reset calls.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Nokia.Noa.Sdk.Interface;

namespace Nokia.Maps.Services
{
	internal interface IAuthenticationService
	{
		IAccount AccountInfo { get; }

		bool IsSignedIn { get; }

		bool IsTokenValid { get; }

		event PropertyChangedEventHandler AccountChanged;

		void RefreshToken();

		event EventHandler<SignInEventArgs> SignedIn;

		event EventHandler<SignOutEventArgs> SignedOut;

		void SignOut();

		event EventHandler<SignInEventArgs> TokenRefreshed;

		event EventHandler<SignOutEventArgs> TokenExpired;

		void StartService(ApplicationServiceContext context);

		void StopService();

		void Reset();
	}
}
