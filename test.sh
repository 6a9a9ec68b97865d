#!/usr/bin/env bash
# Starts the site as start.sh does and drives its pages over HTTP as a browser would; prints "N passed, N failed".
cd "$(dirname "$0")"
./start.sh > /tmp/tourism-test.log 2>&1 &
trap "kill $!; wait" EXIT
site=http://127.0.0.1:8080 m='ctl00$MainContent$' passed=0 failed=0
for i in $(seq 180); do curl -sf -o /dev/null $site/Dashboard.aspx && break; sleep 1; done

open() { url=$1; page=$(curl -s "$site/$url" | tr -d '\r\n\t' | sed 's/> *</></g'); }
post() {
    local args=() f
    for f in __VIEWSTATE __EVENTVALIDATION; do
        args+=(--data-urlencode "$f=$(grep -o "name=\"$f\" id=\"$f\" value=\"[^\"]*" <<<"$page" | sed 's/.*value="//')")
    done
    for f; do args+=(--data-urlencode "$f"); done
    page=$(curl -sL "${args[@]}" "$site/$url" | tr -d '\r\n\t' | sed 's/> *</></g')
}
check() { # name, then "has" or "lacks" and a pattern of the last page
    if grep -qE -- "$3" <<<"$page"; then [ "$2" = has ]; else [ "$2" = lacks ]; fi &&
        passed=$((passed + 1)) || { failed=$((failed + 1)); echo "FAILED: $1"; echo "$page" >> /tmp/tourism-failed.html; }
}

open Dashboard.aspx
check "dashboard in the master's layout with its links" has 'id="ctl00_form1".*id="ctl00_lblUser".*<h2>Dashboard</h2><ul><li><a href="SchemeCreation.aspx">Scheme Creation</a></li><li><a href="WorkCreation.aspx">'

open SchemeCreation.aspx
check "years and districts under their placeholders" has '<option value="0">-- वर्ष चुनें --</option><option value="1">2024-25</option><option value="2">2025-26</option>.*<option value="0">-- जिला चुनें --</option><option value="240">गया</option>'
post "__EVENTTARGET=${m}ddlDistrict" "${m}ddlDistrict=230"
check "a district lists its own blocks only" has '<option value="0">-- प्रखंड चुनें --</option><option value="1">दानापुर</option><option value="2">फतुहा</option></select>'
post "__EVENTTARGET=${m}ddlDistrict" "${m}ddlDistrict=0"
check "the district placeholder leaves only the block placeholder" has '<option value="0">-- प्रखंड चुनें --</option></select>'

post "__EVENTTARGET=${m}ddlDistrict" "${m}ddlDistrict=230"
post "${m}ddlYear=1" "${m}ddlDistrict=230" "${m}ddlBlock=2" "${m}txtProjectName=" "${m}btnSave=Save"
check "a scheme without a name is not saved" lacks 'Scheme Code'
post "${m}ddlYear=1" "${m}ddlDistrict=230" "${m}ddlBlock=2" "${m}txtProjectName=Ghat" "${m}btnSave=Save"
check "a full form saves as scheme 1" has "alert\('Record Saved Successfully. Scheme Code : 1'\)"
check "the saved form is cleared" lacks 'value="Ghat"|selected="selected" value="[1-9]'
post "__EVENTTARGET=${m}ddlDistrict" "${m}ddlDistrict=240"
post "${m}ddlYear=3" "${m}ddlDistrict=240" "${m}ddlBlock=3" "${m}txtProjectName=Vihar" "${m}txtApprovalAmount=abc" "${m}btnSave=Save"
check "an amount that is not a number stops the save" has 'value="abc"'
post "${m}ddlYear=3" "${m}ddlDistrict=240" "${m}ddlBlock=3" "${m}txtProjectName=Vihar" "${m}txtApprovalAmount=1500.50" \
    "${m}txtApprovalDate=2026-04-01" "${m}btnSave=Save"
check "amount and date saved with the next scheme code" has "Scheme Code : 2'"

post "${m}txtProjectName=Draft" "${m}txtAgencyName=Agency" "${m}btnReset=Reset"
check "reset empties the form" lacks 'value="Draft"|value="Agency"'
post "${m}btnBack=Back"
check "back returns to the dashboard" has '<h2>Dashboard</h2>'

open WorkCreation.aspx
check "work creation lists the saved schemes and work types" has '<option value="1">Ghat</option><option value="2">Vihar</option>.*-- कार्य प्रकार चुनें --</option><option value="1">भवन निर्माण</option>'
post "${m}ddlProject=2" "${m}txtStartDate=31/31/2026" "${m}btnSave=Save"
check "a date that is not a date stops the work's save" has 'txtStartDate" /><span[^>]*>\*<'
post "${m}ddlProject=2" "${m}ddlWorkType=1" "${m}txtWork=Hall" "${m}txtCost=250000" "${m}txtStartDate=2026-05-01" "${m}btnSave=Save"
check "a work saves as work 1" has "alert\('Record Saved Successfully. Work Code : 1'\)"
check "the saved work form is cleared" lacks 'value="Hall"|selected="selected" value="[1-9]'

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
