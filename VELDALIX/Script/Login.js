// Client side of Login.aspx's callback (Login.RaiseCallbackEvent / GetCallbackResult):
// the Login button sends "login", user and password joined by U+251C (SD work flow: remember-me too) and
// showResult acts on the answer; "true" opens the application frameset.
function loginField(id) {
    return document.querySelector('[id$="' + id + '"]');
}

function loginCallback(action) {
    var arg = action + '\u251c' + loginField('txtLoginId').value + '\u251c' + loginField('txtPassword').value;
    if (isSDWorkFlow) {
        arg += '\u251c' + (loginField('chkRememberMe').checked ? '1' : '0');
    }
    WebForm_DoCallback('__Page', arg, showResult, action, showResult, false);
}

function showResult(result, context) {
    var btn = loginField('btnSubmit');
    if (result == 'true') {
        window.location.href = 'Forms/main.htm';
        return;
    }
    if (result == 'already' && confirm('This user is already logged in. Close that session and log in here?')) {
        loginCallback('already');
        return;
    }
    loginField('lblMessage').innerHTML = result == 'invalid' ? 'Invalid User Id or Password' : result == 'already' ? '' : result;
    btn.disabled = false;
}

document.addEventListener('click', function (e) {
    if (!e.target.id || !/btnSubmit$/.test(e.target.id)) {
        return;
    }
    e.preventDefault();
    if (typeof Page_ClientValidate == 'function' && !Page_ClientValidate('LoginGroup')) {
        return;
    }
    loginCallback('login');
});
