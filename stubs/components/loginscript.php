<?php
// Login server stand-in: the user ID of a known activation code.
$users = ['ABC123' => '17', 'XYZ789' => '23'];
echo $users[$_POST['activationcode'] ?? ''] ?? '{"error":"Invalid activation code"}';
